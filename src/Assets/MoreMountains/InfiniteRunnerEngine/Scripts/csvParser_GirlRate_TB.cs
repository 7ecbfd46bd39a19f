/*
 * Parses GirlRate_TB records of five fields (an ID, a type string and three integers) from a flat
 * string array into _DataMap, keyed by GirlRate_IndexID.
 */
using UnityEngine;
using System.Collections.Generic;

public class CSVParser_GirlRate_TB : CSVParser
{
	public struct GirlRate_TB 
	{
		public string GirlRate_IndexID;
		public string Type;
		public int Stage;
		public int Variable;
		public int Rate;
		
	}
	private string _baseFileName;
	
	public Dictionary<string, GirlRate_TB> _DataMap;
	
	public CSVParser_GirlRate_TB(string fileName)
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
			_DataMap = new Dictionary<string, GirlRate_TB>();
		}
		// With 12 fields, records are read at 0 and 5 and the last two fields are ignored.
		while(inputData.Length >= i + 5) 
		{
			GirlRate_TB dataInfo;
			dataInfo.GirlRate_IndexID = inputData[i++];
			dataInfo.Type = inputData[i++];
			try { dataInfo.Stage = System.Convert.ToInt32( inputData[i++]); } catch { dataInfo.Stage = 0; }
			try { dataInfo.Variable = System.Convert.ToInt32( inputData[i++]); } catch { dataInfo.Variable = 0; }
			// Text such as "10%" is not a valid integer and is stored as 0.
			try { dataInfo.Rate = System.Convert.ToInt32( inputData[i++]); } catch { dataInfo.Rate = 0; }
			// Duplicate IDs make Add throw.
			_DataMap.Add(dataInfo.GirlRate_IndexID , dataInfo );
			if(inputData.Length <= i) 
				break;
		}
	}

	
}
