/*
 * Reads unit records of 31 text entries each from a flat array into _DataMap keyed by IndexID,
 * converting stat columns to int or float. It then sets the fields that are not read from the
 * data: MoveSpeed 0, IsLive true, HP equal to MaxHP and NowDefance equal to Defance. One struct
 * variable is reused for every record; since it is a value type, each Add stores its own copy.
 * Load forwards the stored file name to the base class's LoadFile, and Parse creates the map only
 * if it is null.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class CSVParser_UnitSpawn : CSVParser
{
	private string _baseFileName;
	
	/// <summary>
	/// Holds copies of UnitStruct; a value read back and changed, such as HP, is not seen in the
	/// map unless it is stored again.
	/// </summary>
	public Dictionary<string, UnitStruct> _DataMap;
	
	
	public CSVParser_UnitSpawn(string fileName)
	{
		_baseFileName = fileName;   
		Debug.Log(_baseFileName);       
	}
	
	public override void Load()
	{
		LoadFile(_baseFileName);
	}
	
	public override bool VarifyKey(string keyValue)
	{

		return true;

	}
	
	public override void Parse(string[] inputData)
	{
		int i = 0;
		
		if(_DataMap == null){
			_DataMap = new Dictionary<string, UnitStruct>();
		}

		// Reused across passes: every field is assigned again on each pass before Add copies it,
		// so no value carries over between records.
		UnitStruct _UnitStruct = new UnitStruct();
		
		// Reads a record only while 31 entries remain; 62 entries give two records, and 61 give
		// one with 30 entries unread.
		while(inputData.Length >= i + 31)
		{
			
			
			_UnitStruct.IndexID = inputData[i++];
			_UnitStruct.Name_KR = inputData[i++];
			_UnitStruct.Name_En = inputData[i++];
			_UnitStruct.ArmyType = inputData[i++];			
			_UnitStruct.UnitType = inputData[i++];
			_UnitStruct.DropGroup_IndexID = inputData[i++];
			try
			{
				// Integer columns such as Tier, Touch, Attack_Min, Attack_Max and Point parse with
				// the current culture and become 0 on blank or non-integer text, so "2.0" stores
				// 0.
				_UnitStruct.Tier = System.Convert.ToInt32(inputData[i++]);
			}
			catch
			{
				_UnitStruct.Tier = 0;
			}
			_UnitStruct.Unit_IndexID = inputData[i++];
			_UnitStruct.ActiveState = inputData[i++];
			try
			{
				_UnitStruct.Touch = System.Convert.ToInt32(inputData[i++]);
			}
			catch
			{
				_UnitStruct.Touch = 0;
			}
			try
			{
				// Float columns parse with the invariant culture, so "1.5" reads as 1.5 whatever
				// the device's decimal separator is; blank or unreadable text stores 0.
				_UnitStruct.Speed = System.Convert.ToSingle(inputData[i++], System.Globalization.CultureInfo.InvariantCulture);
			}
			catch
			{
				_UnitStruct.Speed = 0;
			}
			try
			{
				_UnitStruct.Attack_Min = System.Convert.ToInt32(inputData[i++]);
			}
			catch
			{
				_UnitStruct.Attack_Min = 0;
			}
			try
			{
				_UnitStruct.Attack_Max = System.Convert.ToInt32(inputData[i++]);
			}
			catch
			{
				_UnitStruct.Attack_Max = 0;
			}
			try
			{
				_UnitStruct.MaxHP = System.Convert.ToSingle(inputData[i++], System.Globalization.CultureInfo.InvariantCulture);
			}
			catch
			{
				_UnitStruct.MaxHP = 0;
			}
			try
			{
				_UnitStruct.Defance = System.Convert.ToSingle(inputData[i++], System.Globalization.CultureInfo.InvariantCulture);
			}
			catch
			{
				_UnitStruct.Defance = 0;
			}
			try
			{
				_UnitStruct.Damage = System.Convert.ToSingle(inputData[i++], System.Globalization.CultureInfo.InvariantCulture);
			}
			catch
			{
				_UnitStruct.Damage = 0;
			}
			try
			{
				_UnitStruct.Sub_Damage = System.Convert.ToSingle(inputData[i++], System.Globalization.CultureInfo.InvariantCulture);
			}
			catch
			{
				_UnitStruct.Sub_Damage = 0;
			}
			try
			{
				_UnitStruct.Mg_Damage = System.Convert.ToSingle(inputData[i++], System.Globalization.CultureInfo.InvariantCulture);
			}
			catch
			{
				_UnitStruct.Mg_Damage = 0;
			}
			try
			{
				_UnitStruct.ContinueTime = System.Convert.ToSingle(inputData[i++], System.Globalization.CultureInfo.InvariantCulture);
			}
			catch
			{
				_UnitStruct.ContinueTime =0;
			}
			try
			{
				_UnitStruct.Fire_Of_Rate =	System.Convert.ToSingle(inputData[i++], System.Globalization.CultureInfo.InvariantCulture);
			}
			catch
			{
				_UnitStruct.Fire_Of_Rate = 0;
			}
			try
			{
				_UnitStruct.Sub_Fire_of_Rate =	System.Convert.ToSingle(inputData[i++], System.Globalization.CultureInfo.InvariantCulture);
			}
			catch
			{
				_UnitStruct.Sub_Fire_of_Rate = 0;
			}
			try
			{
				_UnitStruct.Mg_Fire_Of_Rate = System.Convert.ToSingle(inputData[i++], System.Globalization.CultureInfo.InvariantCulture);
			}
			catch
			{
				_UnitStruct.Mg_Fire_Of_Rate = 0;
			}
			try
			{
				_UnitStruct.Explosion_Range= System.Convert.ToSingle(inputData[i++], System.Globalization.CultureInfo.InvariantCulture);
			}
			catch
			{
				_UnitStruct.Explosion_Range = 0;
			}
			try
			{
				_UnitStruct.Sub_Explosion_Range2 = System.Convert.ToSingle(inputData[i++], System.Globalization.CultureInfo.InvariantCulture);
			}
			catch
			{
				_UnitStruct.Sub_Explosion_Range2 = 0;
			}
			try
			{
				_UnitStruct.Point = System.Convert.ToInt32(inputData[i++]);
			}
			catch
			{
				_UnitStruct.Point = 0;
			}
			_UnitStruct.Unit_Resource = inputData[i++];
			_UnitStruct.Sound_Move = inputData[i++];
			_UnitStruct.Sound_Attack1 = inputData[i++];
			_UnitStruct.Sound_Attack2 = inputData[i++];			
			_UnitStruct.Sound_Dead1 = inputData[i++];
			_UnitStruct.Sound_Dead2 = inputData[i++];
			
			// These are not read from the table, so every record begins with the same values.
			_UnitStruct.MoveSpeed = 0;
			_UnitStruct.IsLive = true;
			
			// HP starts full: a MaxHP cell of "250" gives HP 250, and a MaxHP that failed to parse
			// gives HP 0.
			_UnitStruct.HP = _UnitStruct.MaxHP;
			// NowDefance likewise starts from the parsed Defance value.
			_UnitStruct.NowDefance = _UnitStruct.Defance;
				
			// A repeated IndexID makes Add throw, leaving the records before it in the map.
			_DataMap.Add (_UnitStruct.IndexID, _UnitStruct);
			
			if( inputData.Length <= i )
				break;
		}
	}
	
	public struct UnitStruct
	{
		public string IndexID;
		public string Name_KR;
		public string Name_En;
		public string ArmyType;
		public string UnitType;
		public string DropGroup_IndexID;
		public int Tier;
		public string Unit_IndexID;
		public string ActiveState;	
		public int Touch;
		public float Speed;
		public int Attack_Min;	
		public int Attack_Max;
		public float MaxHP;			
		public float Defance;
		public float Damage;
		public float Sub_Damage;
		public float Mg_Damage;
		public float ContinueTime;
		public float Fire_Of_Rate;
		public float Sub_Fire_of_Rate;
		public float Mg_Fire_Of_Rate;
		public float Explosion_Range;
		public float Sub_Explosion_Range2;
		public int Point;
		public string Unit_Resource;
		public string Sound_Move;
		public string Sound_Attack1;
		public string Sound_Attack2;
		public string Sound_Dead1;
		public string Sound_Dead2;
		
		/// <summary>
		/// The fields below are not columns of the table; Parse sets them after reading each
		/// record.
		/// </summary>
		public float MoveSpeed;
		public bool IsLive;
		public float HP;
		public float NowDefance;				
	}
}
