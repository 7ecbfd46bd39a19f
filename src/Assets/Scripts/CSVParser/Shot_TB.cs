/*
 * Turns a flat array of text entries into shot records, 17 consecutive entries per record, and
 * stores each in _DataMap under the record's first entry. The constructor only keeps and logs the
 * file name, and Load hands that name to the base class's LoadFile. Parse fills the map, creating
 * it only when it is still null, so later calls add to the same map.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class CSVParser_Shot_TB : CSVParser
{
	private string _baseFileName;
	
	public Dictionary<string, Shot_TB> _DataMap;
	
	
	public CSVParser_Shot_TB(string fileName)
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
			_DataMap = new Dictionary<string, Shot_TB>();
		}
		
		
		// Loops only while 17 entries remain. With 40 entries, records start at 0 and 17, then i
		// is 34 and the last 6 entries are ignored.
		while(inputData.Length >= i + 17)
		{
			Shot_TB _Shot_TB = new Shot_TB();
			
			_Shot_TB.Shot_indexID = inputData[i++];
			_Shot_TB.Name_KR = inputData[i++];
			_Shot_TB.Name_EN = inputData[i++];
			_Shot_TB.UserType = inputData[i++];
			_Shot_TB.ShotType = inputData[i++];
			_Shot_TB.ShotType_Variable = inputData[i++];
			try
			{
				// Text that is not a whole number, such as "12.5" or a blank cell, throws and
				// becomes 0, as in the other numeric columns.
				_Shot_TB.ShotSpeed = System.Convert.ToInt32(inputData[i++]);
			}
			catch
			{
				_Shot_TB.ShotSpeed = 0;
			}
			_Shot_TB.AttackType = inputData[i++];
			try
			{
				_Shot_TB.AttackType_Variable1 = System.Convert.ToInt32(inputData[i++]);
			}
			catch
			{
				_Shot_TB.AttackType_Variable1 = 0;
			}
			try
			{
				_Shot_TB.AttackType_Variable2 = System.Convert.ToInt32(inputData[i++]);
			}
			catch
			{
				_Shot_TB.AttackType_Variable2 = 0;
			}
			_Shot_TB.States_IndexID = inputData[i++];
			_Shot_TB.Damge = inputData[i++];
			_Shot_TB.DPS = inputData[i++];
			_Shot_TB.Shell_Resource = inputData[i++];
			_Shot_TB.EffectId = inputData[i++];
			_Shot_TB.Shell_Shot = inputData[i++];
			_Shot_TB.Shell_Hit = inputData[i++];
			
			// Add throws on a repeated id, including one added by an earlier Parse call.
			_DataMap.Add (_Shot_TB.Shot_indexID, _Shot_TB);
			
			if( inputData.Length <= i )
				break;
		}
	}
	
	public struct Shot_TB
	{
		public string Shot_indexID;
		public string Name_KR;
		public string Name_EN;
		public string UserType;
		public string ShotType;
		public string ShotType_Variable;
		public int ShotSpeed;		
		public string AttackType;
		public int AttackType_Variable1;
		public int AttackType_Variable2;
		public string States_IndexID;
		public string Damge;
		public string DPS;
		public string Shell_Resource;
		public string EffectId;
		public string Shell_Shot;
		public string Shell_Hit;
	}
}
