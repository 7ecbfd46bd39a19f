/*
 * Builds Body_TB records from a comma-separated resource. Load passes the constructor's file name
 * to the base LoadFile, which calls Parse once for each non-blank data line, and every key passes
 * VarifyKey.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class CSVParser_Body_TB : CSVParser
{
	private string _baseFileName;
	
	public Dictionary<string, Body_TB> _DataMap;
	
	
	public CSVParser_Body_TB(string fileName)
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
		
		// The map is created on the first line only, so each later line adds to the same map.
		if(_DataMap == null){
			_DataMap = new Dictionary<string, Body_TB>();
		}

		// A line under 8 cells adds nothing, while a line of 16 cells would give two records.
		while(inputData.Length >= i + 8)
		{
			Body_TB _Body_TB = new Body_TB();
			
			_Body_TB.Body_IndexId = inputData[i++];
			_Body_TB.Name_KR = inputData[i++];
			_Body_TB.Name_EN = inputData[i++];
			// An empty, non-integer or out-of-range cell makes Convert.ToInt32 throw, so the field
			// becomes 0.
			try
			{
				_Body_TB.Tier = System.Convert.ToInt32(inputData[i++]);
			}
			catch
			{
				_Body_TB.Tier = 0;
			}
			try
			{
				_Body_TB.HP = System.Convert.ToInt32(inputData[i++]);
			}
			catch
			{
				_Body_TB.HP = 0;
			}
			try
			{
				_Body_TB.Defense = System.Convert.ToInt32(inputData[i++]);
			}
			catch
			{
				_Body_TB.Defense = 0;
			}
			_Body_TB.Sound_Move = inputData[i++];
			_Body_TB.Sound_Dead1 = inputData[i++];
			
			// A repeated id makes Add throw, which stops the rest of the load.
			_DataMap.Add (_Body_TB.Body_IndexId.ToString(), _Body_TB);
			
			if( inputData.Length <= i )
				break;
		}
	}
	
	public struct Body_TB
	{
		public string Body_IndexId;
		public string Name_KR;
		public string Name_EN;
		public int Tier;
		public int HP;
		public int Defense;
		public string Sound_Move;
		public string Sound_Dead1;
	}
}
