/*
 * Turns a flat array of field strings into Cd_TB records of twelve fields each, keyed in _DataMap
 * by their first field. The constructor stores the file name, Load passes it to the base LoadFile,
 * and Parse walks the array one record at a time.
 */
using UnityEngine;
using System.Collections.Generic;

public class CSVParser_Cd_TB : CSVParser
{
	public struct Cd_TB 
	{
		public string Cd_IndexID;
		public string Name_KR;
		public string Name_EN;
		public string Rank;
		public int Saying;
		public string Nation;
		public string Cd_icon;
		public string Na_icon;
		public string StatusType;
		public int Status;
		public int Level;
		public int Grade;
		
	}
	private string _baseFileName;
	
	public Dictionary<string, Cd_TB> _DataMap;
	
	public CSVParser_Cd_TB(string fileName)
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
			_DataMap = new Dictionary<string, Cd_TB>();
		}
		// A record is read only while twelve fields remain: with 25 fields, records start at 0 and
		// 12, and the last field is dropped.
		while(inputData.Length >= i + 12) 
		{
			Cd_TB dataInfo;
			dataInfo.Cd_IndexID = inputData[i++];
			dataInfo.Name_KR = inputData[i++];
			dataInfo.Name_EN = inputData[i++];
			dataInfo.Rank = inputData[i++];
			// Text that is not a whole number, or that is out of Int32 range, yields 0 instead of
			// throwing.
			try { dataInfo.Saying = System.Convert.ToInt32( inputData[i++]); } catch { dataInfo.Saying = 0; }
			dataInfo.Nation = inputData[i++];
			dataInfo.Cd_icon = inputData[i++];
			dataInfo.Na_icon = inputData[i++];
			dataInfo.StatusType = inputData[i++];
			try { dataInfo.Status = System.Convert.ToInt32( inputData[i++]); } catch { dataInfo.Status = 0; }
			try { dataInfo.Level = System.Convert.ToInt32( inputData[i++]); } catch { dataInfo.Level = 0; }
			try { dataInfo.Grade = System.Convert.ToInt32( inputData[i++]); } catch { dataInfo.Grade = 0; }
			// Dictionary.Add throws on an ID already in the map.
			_DataMap.Add(dataInfo.Cd_IndexID.ToString(), dataInfo );
			if(inputData.Length <= i) 
				break;
		}
	}

	
}
