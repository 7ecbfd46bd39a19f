/*
 * Maps a flat array of strings onto Item_TB records of 25 fields each and stores them in _DataMap
 * keyed by Item_IndexID. Text columns are copied as they are, integer columns go through
 * Convert.ToInt32 and the two availability flags through Convert.ToBoolean, each falling back to a
 * default when conversion fails. The constructor stores and logs the file name, Load hands it to
 * the base LoadFile, and VarifyKey accepts every key.
 */
using UnityEngine;
using System.Collections.Generic;

public class CSVParser_Item_TB : CSVParser
{
	public struct Item_TB 
	{
		public string Item_IndexID;
		public string Name_KR;
		public string Name_EN;
		public string Description_KR;
		public string Description_EN;
		public string ItemType;
		public string ItemType_Variable1;
		public string ItemType_Variable2;
		public int Point;
		public int Make_Time;
		public int Buy_Instant;
		public int Buy_Money;
		public int Sell_Money;
		public int Buy_CashCoin;
		public string Buy_Cash_UD;
		public bool Sell_Available;
		public bool Buy_Available;
		public string Status_IndexID;
		public string Item_Resource;
		public string Icon_Resource;
		public string UnlockType;
		public int UnlockType_Variable1;
		public int UnlockType_Variable2;
		public int StringID;
		public int UniqueID;
		
	}
	private string _baseFileName;
	
	public Dictionary<string, Item_TB> _DataMap;
	
	public CSVParser_Item_TB(string fileName)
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
			_DataMap = new Dictionary<string, Item_TB>();
		}
		// A record needs all 25 fields; with 60 fields, records begin at 0 and 25 and the last ten
		// are dropped.
		while(inputData.Length >= i + 25) 
		{
			// Every struct field must be assigned before Add compiles, because this local is not
			// created with new.
			Item_TB dataInfo;
			dataInfo.Item_IndexID = inputData[i++];
			dataInfo.Name_KR = inputData[i++];
			dataInfo.Name_EN = inputData[i++];
			dataInfo.Description_KR = inputData[i++];
			dataInfo.Description_EN = inputData[i++];
			dataInfo.ItemType = inputData[i++];
			dataInfo.ItemType_Variable1 = inputData[i++];
			dataInfo.ItemType_Variable2 = inputData[i++];
			// Values that are not whole numbers in Int32 range, such as "1.5" or "", become 0.
			try { dataInfo.Point = System.Convert.ToInt32( inputData[i++]); } catch { dataInfo.Point = 0; }
			try { dataInfo.Make_Time = System.Convert.ToInt32( inputData[i++]); } catch { dataInfo.Make_Time = 0; }
			try { dataInfo.Buy_Instant = System.Convert.ToInt32( inputData[i++]); } catch { dataInfo.Buy_Instant = 0; }
			try { dataInfo.Buy_Money = System.Convert.ToInt32( inputData[i++]); } catch { dataInfo.Buy_Money = 0; }
			try { dataInfo.Sell_Money = System.Convert.ToInt32( inputData[i++]); } catch { dataInfo.Sell_Money = 0; }
			try { dataInfo.Buy_CashCoin = System.Convert.ToInt32( inputData[i++]); } catch { dataInfo.Buy_CashCoin = 0; }
			dataInfo.Buy_Cash_UD = inputData[i++];
			// Convert.ToBoolean accepts only "True" or "False" in any letter case; "1" or "Y"
			// throws here and is stored as false.
			try { dataInfo.Sell_Available = System.Convert.ToBoolean( inputData[i++]); } catch { dataInfo.Sell_Available = false; }
			try { dataInfo.Buy_Available = System.Convert.ToBoolean( inputData[i++]); } catch { dataInfo.Buy_Available = false; }
			dataInfo.Status_IndexID = inputData[i++];
			dataInfo.Item_Resource = inputData[i++];
			dataInfo.Icon_Resource = inputData[i++];
			dataInfo.UnlockType = inputData[i++];
			try { dataInfo.UnlockType_Variable1 = System.Convert.ToInt32( inputData[i++]); } catch { dataInfo.UnlockType_Variable1 = 0; }
			try { dataInfo.UnlockType_Variable2 = System.Convert.ToInt32( inputData[i++]); } catch { dataInfo.UnlockType_Variable2 = 0; }
			try { dataInfo.StringID = System.Convert.ToInt32( inputData[i++]); } catch { dataInfo.StringID = 0; }
			try { dataInfo.UniqueID = System.Convert.ToInt32( inputData[i++]); } catch { dataInfo.UniqueID = 0; }
			// Add throws on an Item_IndexID already in the map, including one added by an earlier
			// Parse call, since the map is never cleared.
			_DataMap.Add(dataInfo.Item_IndexID.ToString(), dataInfo );
			if(inputData.Length <= i) 
				break;
		}
	}

	
}
