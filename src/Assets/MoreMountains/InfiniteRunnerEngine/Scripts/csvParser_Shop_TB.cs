/*
 * Reads Shop_TB records of seven fields from a flat string array into _DataMap keyed by
 * ShopGroup_IndexID, converting GroupNumber and GroupPosition to integers. The constructor logs
 * the file name that Load hands to the base LoadFile, and VarifyKey accepts every key.
 */
using UnityEngine;
using System.Collections.Generic;

public class CSVParser_Shop_TB : CSVParser
{
	public struct Shop_TB 
	{
		public string ShopGroup_IndexID;
		public string DEV_Description;
		public string ShopType;
		public int GroupNumber;
		public int GroupPosition;
		public string Target_IndexID;
		public string NextShopGroup_IndexID;
		
	}
	private string _baseFileName;
	
	public Dictionary<string, Shop_TB> _DataMap;
	
	public CSVParser_Shop_TB(string fileName)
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
			_DataMap = new Dictionary<string, Shop_TB>();
		}
		// A record is read only while seven fields remain, so 20 fields give records at 0 and 7,
		// leaving six unread.
		while(inputData.Length >= i + 7) 
		{
			Shop_TB dataInfo;
			dataInfo.ShopGroup_IndexID = inputData[i++];
			dataInfo.DEV_Description = inputData[i++];
			dataInfo.ShopType = inputData[i++];
			try { dataInfo.GroupNumber = System.Convert.ToInt32( inputData[i++]); } catch { dataInfo.GroupNumber = 0; }
			try { dataInfo.GroupPosition = System.Convert.ToInt32( inputData[i++]); } catch { dataInfo.GroupPosition = 0; }
			dataInfo.Target_IndexID = inputData[i++];
			dataInfo.NextShopGroup_IndexID = inputData[i++];
			// The map is never cleared, so an ID seen before makes Add throw.
			_DataMap.Add(dataInfo.ShopGroup_IndexID.ToString(), dataInfo );
			if(inputData.Length <= i) 
				break;
		}
	}

	
}
