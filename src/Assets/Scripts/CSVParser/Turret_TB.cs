/*
 * Reads turret records, 15 text entries each, from a flat array into _DataMap keyed by
 * Turret_IndexId, then gives every record RangeLevel and FireOfRateLevel values of 1. Load
 * forwards the stored file name to the base class's LoadFile. Parse creates the map only when it
 * is null.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class CSVParser_Turret_TB : CSVParser
{
	private string _baseFileName;
	
	public Dictionary<string, Turret_TB> _DataMap;
	
	
	public CSVParser_Turret_TB(string fileName)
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
			_DataMap = new Dictionary<string, Turret_TB>();
		}

		// Each pass needs 15 entries; 30 entries give two records and 29 give one.
		while(inputData.Length >= i + 15)
		{
			Turret_TB _Turret_TB = new Turret_TB();
			
			_Turret_TB.Turret_IndexId = inputData[i++];
			_Turret_TB.Name_KR = inputData[i++];
			_Turret_TB.Name_EN = inputData[i++];
			_Turret_TB.TurretType = inputData[i++];			
			try
			{
				// The integer columns from Tier to ContinueTime fall back to 0 on blank,
				// non-integer or out-of-range text, so "1.5" stores 0.
				_Turret_TB.Tier = System.Convert.ToInt32(inputData[i++]);
			}
			catch
			{
				_Turret_TB.Tier = 0;
			}
			_Turret_TB.StatusID = inputData[i++];
			try
			{
				_Turret_TB.Speed = System.Convert.ToInt32(inputData[i++]);
			}
			catch
			{
				_Turret_TB.Speed = 0;
			}
			try
			{
				_Turret_TB.Explosion_Range = System.Convert.ToInt32(inputData[i++]);
			}
			catch
			{
				_Turret_TB.Explosion_Range = 0;
			}
			try
			{
				_Turret_TB.Attack_Min = System.Convert.ToInt32(inputData[i++]);
			}
			catch
			{
				_Turret_TB.Attack_Min = 0;
			}
			try
			{
				_Turret_TB.Attack_Max = System.Convert.ToInt32(inputData[i++]);
			}
			catch
			{
				_Turret_TB.Attack_Max = 0;
			}
			try
			{
				_Turret_TB.DPS = System.Convert.ToInt32(inputData[i++]);
			}
			catch
			{
				_Turret_TB.DPS = 0;
			}
			try
			{
				_Turret_TB.Damage =	System.Convert.ToInt32(inputData[i++]);
			}
			catch
			{
				_Turret_TB.Damage = 0;
			}
			try
			{
				_Turret_TB.FireRate = System.Convert.ToInt32(inputData[i++]);
			}
			catch
			{
				_Turret_TB.FireRate = 0;
			}
			try
			{
				_Turret_TB.ContinueTime = System.Convert.ToInt32(inputData[i++]);
			}
			catch
			{
				_Turret_TB.ContinueTime =0;
			}
			_Turret_TB.Sound_Attack = inputData[i++];
			
			// These two are not read from the data; every record starts at level 1.
			_Turret_TB.RangeLevel = 1;
			_Turret_TB.FireOfRateLevel = 1;
			
			// The map stores a copy of the struct, so changing a value read back from it leaves
			// the stored entry unchanged until it is written back.
			_DataMap.Add (_Turret_TB.Turret_IndexId.ToString(), _Turret_TB);
			
			if( inputData.Length <= i )
				break;
		}
	}
	
	public struct Turret_TB
	{
		public string Turret_IndexId;
		public string Name_KR;
		public string Name_EN;
		public string TurretType;
		public int Tier;
		public string StatusID;		
		public int Speed;
		public int Explosion_Range;
		public int Attack_Min;	
		public int Attack_Max;
		public int DPS;
		public int Damage;
		public int FireRate;
		public int ContinueTime;
		public string Sound_Attack;
		
		/// <summary>
		/// Set to 1 by Parse rather than read from the table.
		/// </summary>
		public int RangeLevel;
		public int FireOfRateLevel;
	}
}
