/*
 * Builds Map_TB records of ten fields from a flat string array and stores them in _DataMap keyed
 * by Map_IndexID. Eight fields, including the next-map, string and resource IDs, are copied as
 * text, while Weather and Move_Effect are converted to integers.
 */
using UnityEngine;
using System.Collections.Generic;

public class CSVParser_Map_TB : CSVParser
{
	public struct Map_TB 
	{
		public string Map_IndexID;
		public string Next_MapID;
		public string Name;
		public string DEV_ZoneName;
		public string DEV_Description;
		public string StringID;
		public string ResourceID;
		public string BGM_Resource;
		public int Weather;
		public int Move_Effect;
		
	}
	private string _baseFileName;
	
	public Dictionary<string, Map_TB> _DataMap;
	
	public CSVParser_Map_TB(string fileName)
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
			_DataMap = new Dictionary<string, Map_TB>();
		}
		// Ten fields must remain for a record; with 21 fields, two records are read and the last
		// field is skipped.
		while(inputData.Length >= i + 10) 
		{
			Map_TB dataInfo;
			dataInfo.Map_IndexID = inputData[i++];
			dataInfo.Next_MapID = inputData[i++];
			dataInfo.Name = inputData[i++];
			dataInfo.DEV_ZoneName = inputData[i++];
			dataInfo.DEV_Description = inputData[i++];
			dataInfo.StringID = inputData[i++];
			dataInfo.ResourceID = inputData[i++];
			dataInfo.BGM_Resource = inputData[i++];
			// Text that is not a whole number stores 0.
			try { dataInfo.Weather = System.Convert.ToInt32( inputData[i++]); } catch { dataInfo.Weather = 0; }
			try { dataInfo.Move_Effect = System.Convert.ToInt32( inputData[i++]); } catch { dataInfo.Move_Effect = 0; }
			// A duplicate ID throws.
			_DataMap.Add(dataInfo.Map_IndexID.ToString(), dataInfo );
			if(inputData.Length <= i) 
				break;
		}
	}

	
}
