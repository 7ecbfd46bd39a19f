/*
 * Reads DropRate_TB records from a flat string array, twelve fields per record: an ID, a type,
 * then five pairs of item ID and integer rate. Records go into _DataMap keyed by DropRate_IndexID,
 * and Load passes the stored file name to the base LoadFile.
 */
using UnityEngine;
using System.Collections.Generic;

public class CSVParser_DropRate_TB : CSVParser
{
	public struct DropRate_TB 
	{
		public string DropRate_IndexID;
		public string DropRateType;
		public string Item1_ID;
		public int Item1_Rate;
		public string Item2_ID;
		public int Item2_Rate;
		public string Item3_ID;
		public int Item3_Rate;
		public string Item4_ID;
		public int Item4_Rate;
		public string Item5_ID;
		public int Item5_Rate;
		
	}
	private string _baseFileName;
	
	public Dictionary<string, DropRate_TB> _DataMap;
	
	public CSVParser_DropRate_TB(string fileName)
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
			_DataMap = new Dictionary<string, DropRate_TB>();
		}
		// Fields are consumed in struct order, so the threshold 12 must equal the number of fields
		// read per pass; with 30 fields, two records are built and the last six are ignored.
		while(inputData.Length >= i + 12) 
		{
			DropRate_TB dataInfo;
			dataInfo.DropRate_IndexID = inputData[i++];
			dataInfo.DropRateType = inputData[i++];
			dataInfo.Item1_ID = inputData[i++];
			// Each rate falls back to 0 when its text is not a whole number within Int32 range.
			try { dataInfo.Item1_Rate = System.Convert.ToInt32( inputData[i++]); } catch { dataInfo.Item1_Rate = 0; }
			dataInfo.Item2_ID = inputData[i++];
			try { dataInfo.Item2_Rate = System.Convert.ToInt32( inputData[i++]); } catch { dataInfo.Item2_Rate = 0; }
			dataInfo.Item3_ID = inputData[i++];
			try { dataInfo.Item3_Rate = System.Convert.ToInt32( inputData[i++]); } catch { dataInfo.Item3_Rate = 0; }
			dataInfo.Item4_ID = inputData[i++];
			try { dataInfo.Item4_Rate = System.Convert.ToInt32( inputData[i++]); } catch { dataInfo.Item4_Rate = 0; }
			dataInfo.Item5_ID = inputData[i++];
			try { dataInfo.Item5_Rate = System.Convert.ToInt32( inputData[i++]); } catch { dataInfo.Item5_Rate = 0; }
			_DataMap.Add(dataInfo.DropRate_IndexID.ToString(), dataInfo );
			if(inputData.Length <= i) 
				break;
		}
	}

	
}
