/*
 * Parses Map_Resource_TB records of three text fields from a flat string array into _DataMap keyed
 * by Map_ResourceID, with Load forwarding the stored file name to the base LoadFile.
 */
using UnityEngine;
using System.Collections.Generic;

public class CSVParser_Map_Resource_TB : CSVParser
{
	public struct Map_Resource_TB 
	{
		public string Map_ResourceID;
		public string ZoneName;
		public string DEV_Description;
		
	}
	private string _baseFileName;
	
	public Dictionary<string, Map_Resource_TB> _DataMap;
	
	public CSVParser_Map_Resource_TB(string fileName)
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
		if (_DataMap == null)
		{
			_DataMap = new Dictionary<string, Map_Resource_TB>();
		}
		// Every field is copied as text with no conversion; with 8 fields, records at 0 and 3 are
		// read and the last two are dropped.
		while(inputData.Length >= i + 3) 
		{
			Map_Resource_TB dataInfo;
			dataInfo.Map_ResourceID = inputData[i++];
			dataInfo.ZoneName = inputData[i++];
			dataInfo.DEV_Description = inputData[i++];
			_DataMap.Add(dataInfo.Map_ResourceID.ToString(), dataInfo );
			if(inputData.Length <= i) 
				break;
		}
	}

	
}
