/*
 * Converts a flat array of strings into Freegift_TB records of eighteen fields and stores them in
 * _DataMap keyed by FreeGift_IndexID. Apart from the ID, every field is read as an integer: a play
 * count, a time, then five groups of min, max and rate. The constructor records and logs the file
 * name, and Load passes it to the base LoadFile.
 */
using UnityEngine;
using System.Collections.Generic;

public class CSVParser_Freegift_TB : CSVParser
{
	public struct Freegift_TB 
	{
		public string FreeGift_IndexID;
		public int PlayCount;
		public int Time;
		public int Coin1_min;
		public int Coin1_Max;
		public int Coin1_Rate;
		public int Coin2_min;
		public int Coin2_Max;
		public int Coin2_Rate;
		public int Coin3_min;
		public int Coin3_Max;
		public int Coin3_Rate;
		public int Coin4_min;
		public int Coin4_Max;
		public int Coin4_Rate;
		public int Coin5_min;
		public int Coin5_Max;
		public int Coin5_Rate;
		
	}
	private string _baseFileName;
	
	public Dictionary<string, Freegift_TB> _DataMap;
	
	public CSVParser_Freegift_TB(string fileName)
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
	
	/// <summary>
	/// Parse reads the array left to right with one cursor, so each field's position within a
	/// record is fixed by the order of the assignments below.
	/// </summary>
	public override void Parse(string[] inputData)
	{
		int i = 0;
		if (_DataMap == null)
		{
			_DataMap = new Dictionary<string, Freegift_TB>();
		}
		// Eighteen fields are needed per record; an array of 40 yields records at 0 and 18, and
		// the final four fields are left unread.
		while(inputData.Length >= i + 18) 
		{
			// The struct is declared without new, so C# requires every field to be assigned before
			// it is passed to Add; a field added to the struct needs its own line here.
			Freegift_TB dataInfo;
			dataInfo.FreeGift_IndexID = inputData[i++];
			try { dataInfo.PlayCount = System.Convert.ToInt32( inputData[i++]); } catch { dataInfo.PlayCount = 0; }
			try { dataInfo.Time = System.Convert.ToInt32( inputData[i++]); } catch { dataInfo.Time = 0; }
			try { dataInfo.Coin1_min = System.Convert.ToInt32( inputData[i++]); } catch { dataInfo.Coin1_min = 0; }
			try { dataInfo.Coin1_Max = System.Convert.ToInt32( inputData[i++]); } catch { dataInfo.Coin1_Max = 0; }
			try { dataInfo.Coin1_Rate = System.Convert.ToInt32( inputData[i++]); } catch { dataInfo.Coin1_Rate = 0; }
			try { dataInfo.Coin2_min = System.Convert.ToInt32( inputData[i++]); } catch { dataInfo.Coin2_min = 0; }
			try { dataInfo.Coin2_Max = System.Convert.ToInt32( inputData[i++]); } catch { dataInfo.Coin2_Max = 0; }
			try { dataInfo.Coin2_Rate = System.Convert.ToInt32( inputData[i++]); } catch { dataInfo.Coin2_Rate = 0; }
			try { dataInfo.Coin3_min = System.Convert.ToInt32( inputData[i++]); } catch { dataInfo.Coin3_min = 0; }
			try { dataInfo.Coin3_Max = System.Convert.ToInt32( inputData[i++]); } catch { dataInfo.Coin3_Max = 0; }
			try { dataInfo.Coin3_Rate = System.Convert.ToInt32( inputData[i++]); } catch { dataInfo.Coin3_Rate = 0; }
			try { dataInfo.Coin4_min = System.Convert.ToInt32( inputData[i++]); } catch { dataInfo.Coin4_min = 0; }
			try { dataInfo.Coin4_Max = System.Convert.ToInt32( inputData[i++]); } catch { dataInfo.Coin4_Max = 0; }
			try { dataInfo.Coin4_Rate = System.Convert.ToInt32( inputData[i++]); } catch { dataInfo.Coin4_Rate = 0; }
			try { dataInfo.Coin5_min = System.Convert.ToInt32( inputData[i++]); } catch { dataInfo.Coin5_min = 0; }
			try { dataInfo.Coin5_Max = System.Convert.ToInt32( inputData[i++]); } catch { dataInfo.Coin5_Max = 0; }
			try { dataInfo.Coin5_Rate = System.Convert.ToInt32( inputData[i++]); } catch { dataInfo.Coin5_Rate = 0; }
			_DataMap.Add(dataInfo.FreeGift_IndexID.ToString(), dataInfo );
			if(inputData.Length <= i) 
				break;
		}
	}

	
}
