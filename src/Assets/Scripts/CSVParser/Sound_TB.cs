/*
 * Reads sound records from a flat array of text entries, five per record, into _DataMap keyed by
 * Sound_indexID. Load forwards the stored file name to the base class's LoadFile.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class CSVParser_Sound_TB : CSVParser
{
	private string _baseFileName;

	public Dictionary<string, Sound_TB> _DataMap;
	
	
	public CSVParser_Sound_TB(string fileName)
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
			_DataMap = new Dictionary<string, Sound_TB>();
		}

		while(inputData.Length >= i + 4)
		{
			Sound_TB _Sound_TB = new Sound_TB();
			
			_Sound_TB.Sound_indexID = inputData[i++];
			_Sound_TB.Type = inputData[i++];
			// The match is exact and case-sensitive: "TRUE" sets Loop, while "true", "True" or a
			// blank cell leave it false.
			if(inputData[i] == "TRUE")
				_Sound_TB.Loop = true;
			else
				_Sound_TB.Loop = false;
			
			// Advances past the Loop entry, which the comparison above read without moving i.
			i++;
			_Sound_TB.description = inputData[i++];
			_Sound_TB.description2 = inputData[i++];
			
			
			_DataMap.Add (_Sound_TB.Sound_indexID.ToString(), _Sound_TB);
			
			if( inputData.Length <= i )
				break;
		}
	}
	
	public struct Sound_TB
	{
		public string Sound_indexID;
		public string Type;
		public bool Loop;
		public string description;
		public string description2;	
		
	}
}
