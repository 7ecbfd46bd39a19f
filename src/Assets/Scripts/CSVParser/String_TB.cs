/*
 * Loads text records of six entries each from a flat array into _DataMap keyed by ID, keeping
 * every column as a plain string. Load passes the stored file name to the base class's LoadFile.
 */
using UnityEngine;
using System.Collections.Generic;

public class CSVParser_String_TB : CSVParser
{
	private string _baseFileName;

	public Dictionary<string, String_TB> _DataMap;
	
	
	public CSVParser_String_TB(string fileName)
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
			_DataMap = new Dictionary<string, String_TB>();
		}
		
		
		// With 13 entries, records start at 0 and 6, then i is 12 and the last entry is ignored.
		while(inputData.Length >= i + 6)
		{
			String_TB _String_TB = new String_TB();
			
			_String_TB.ID = inputData[i++];
			_String_TB.DEV_Description = inputData[i++];
			_String_TB.Name_KR = inputData[i++];
			_String_TB.Desc_KR = inputData[i++];
			_String_TB.Name_EN = inputData[i++];
			_String_TB.Desc_EN = inputData[i++];
			
			
			// Add throws if an ID repeats.
			_DataMap.Add (_String_TB.ID.ToString(), _String_TB);
			
			if( inputData.Length <= i )
				break;
		}
	}
	
	public struct String_TB
	{
		public string ID;
		public string DEV_Description;
		public string Name_KR;
		public string Desc_KR;
		public string Name_EN;
		public string Desc_EN;
	}
}
