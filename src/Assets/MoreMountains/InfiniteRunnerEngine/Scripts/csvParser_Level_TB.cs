/*
 * Reads Level_TB records of thirteen fields from a flat string array into _DataMap keyed by
 * Level_IndexId. Only Level is converted to a number; the next-level, shot and item references are
 * kept as ID strings. Load passes the stored file name to the base LoadFile.
 */
using UnityEngine;
using System.Collections.Generic;

public class CSVParser_Level_TB : CSVParser
{
	public struct Level_TB 
	{
		public string Level_IndexId;
		public string LevelType;
		public int Level;
		public string NextLevel_IndexID;
		public string Shot_IndexID;
		public string Item_IndexID_By_Defense;
		public string Item_IndexID_By_Hp;
		public string Item_IndexID_Tr_Damage;
		public string Item_IndexID_Tr_AtkMax;
		public string Item_IndexID_Tr_FireRate;
		public string Item_IndexID_Mg_Damage;
		public string Item_IndexID_Mg_AtkMax;
		public string Item_IndexID_Mg_FireRate;
		
	}
	private string _baseFileName;
	
	public Dictionary<string, Level_TB> _DataMap;
	
	public CSVParser_Level_TB(string fileName)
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
			_DataMap = new Dictionary<string, Level_TB>();
		}
		// Thirteen fields must remain before a record is read; a 27-field array yields records at
		// 0 and 13 and skips field 26.
		while(inputData.Length >= i + 13) 
		{
			Level_TB dataInfo;
			dataInfo.Level_IndexId = inputData[i++];
			dataInfo.LevelType = inputData[i++];
			// A level that is not an integer becomes 0.
			try { dataInfo.Level = System.Convert.ToInt32( inputData[i++]); } catch { dataInfo.Level = 0; }
			dataInfo.NextLevel_IndexID = inputData[i++];
			dataInfo.Shot_IndexID = inputData[i++];
			dataInfo.Item_IndexID_By_Defense = inputData[i++];
			dataInfo.Item_IndexID_By_Hp = inputData[i++];
			dataInfo.Item_IndexID_Tr_Damage = inputData[i++];
			dataInfo.Item_IndexID_Tr_AtkMax = inputData[i++];
			dataInfo.Item_IndexID_Tr_FireRate = inputData[i++];
			dataInfo.Item_IndexID_Mg_Damage = inputData[i++];
			dataInfo.Item_IndexID_Mg_AtkMax = inputData[i++];
			dataInfo.Item_IndexID_Mg_FireRate = inputData[i++];
			// The map persists across Parse calls, so parsing the same data twice into one
			// instance repeats IDs and makes Add throw.
			_DataMap.Add(dataInfo.Level_IndexId , dataInfo );
			if(inputData.Length <= i) 
				break;
		}
	}

	
}
