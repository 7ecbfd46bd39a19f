/*
 * Parses a flat array of strings into DropGroup_TB records of eight fields each and stores them in
 * _DataMap under DropGroup_IndexID. The constructor keeps and logs the file name, Load hands it to
 * the base class's LoadFile, and VarifyKey accepts every key.
 */
using UnityEngine;
using System.Collections.Generic;

public class CSVParser_DropGroup_TB : CSVParser
{
	public struct DropGroup_TB 
	{
		public string DropGroup_IndexID;
		public string Rate_IndexID;
		public int CoinDrop_minCount;
		public int CoinDrop_Probability;
		public string Rate_IndexID2;
		public int ItemDrop_Probability;
		public string Rate_IndexID3;
		public int Drop_Probability;
		
	}
	private string _baseFileName;
	
	public Dictionary<string, DropGroup_TB> _DataMap;
	
	public CSVParser_DropGroup_TB(string fileName)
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
		// The map is created once and kept, so a second Parse call adds to the existing entries
		// instead of replacing them.
		if (_DataMap == null)
		{
			_DataMap = new Dictionary<string, DropGroup_TB>();
		}
		while(inputData.Length >= i + 8) 
		{
			DropGroup_TB dataInfo;
			dataInfo.DropGroup_IndexID = inputData[i++];
			dataInfo.Rate_IndexID = inputData[i++];
			// A field that fails conversion, such as "2.5" or an empty string, becomes 0.
			try { dataInfo.CoinDrop_minCount = System.Convert.ToInt32( inputData[i++]); } catch { dataInfo.CoinDrop_minCount = 0; }
			try { dataInfo.CoinDrop_Probability = System.Convert.ToInt32( inputData[i++]); } catch { dataInfo.CoinDrop_Probability = 0; }
			dataInfo.Rate_IndexID2 = inputData[i++];
			try { dataInfo.ItemDrop_Probability = System.Convert.ToInt32( inputData[i++]); } catch { dataInfo.ItemDrop_Probability = 0; }
			dataInfo.Rate_IndexID3 = inputData[i++];
			try { dataInfo.Drop_Probability = System.Convert.ToInt32( inputData[i++]); } catch { dataInfo.Drop_Probability = 0; }
			// A repeated ID makes Add throw, which ends the parse with the earlier rows kept.
			_DataMap.Add(dataInfo.DropGroup_IndexID, dataInfo);
			if(inputData.Length <= i) 
				break;
		}
	}

	
}
