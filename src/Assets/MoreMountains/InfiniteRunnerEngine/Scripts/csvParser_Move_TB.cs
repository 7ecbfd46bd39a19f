/*
 * Converts a flat string array into Move_TB records of eleven fields and keeps them in _DataMap
 * keyed by Move_IndexID. The three variables, Keep_Time and MoveSpeed become integers, MoveLoop
 * becomes a bool, and the names, type and unit ID stay text; Load passes the stored file name to
 * the base LoadFile.
 */
using UnityEngine;
using System.Collections.Generic;

public class CSVParser_Move_TB : CSVParser
{
	public struct Move_TB 
	{
		public string Move_IndexID;
		public string Name_KR;
		public string Name_EN;
		public string MoveType;
		public int MoveType_Variable1;
		public int MoveType_Variable2;
		public int MoveType_Variable3;
		public int Keep_Time;
		public string Unit_IndexID;
		public bool MoveLoop;
		public int MoveSpeed;
		
	}
	private string _baseFileName;
	
	public Dictionary<string, Move_TB> _DataMap;
	
	public CSVParser_Move_TB(string fileName)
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
			_DataMap = new Dictionary<string, Move_TB>();
		}
		// Eleven fields per record; with 23 fields, records start at 0 and 11 and the final field
		// is ignored.
		while(inputData.Length >= i + 11) 
		{
			Move_TB dataInfo;
			dataInfo.Move_IndexID = inputData[i++];
			dataInfo.Name_KR = inputData[i++];
			dataInfo.Name_EN = inputData[i++];
			dataInfo.MoveType = inputData[i++];
			try { dataInfo.MoveType_Variable1 = System.Convert.ToInt32( inputData[i++]); } catch { dataInfo.MoveType_Variable1 = 0; }
			try { dataInfo.MoveType_Variable2 = System.Convert.ToInt32( inputData[i++]); } catch { dataInfo.MoveType_Variable2 = 0; }
			try { dataInfo.MoveType_Variable3 = System.Convert.ToInt32( inputData[i++]); } catch { dataInfo.MoveType_Variable3 = 0; }
			try { dataInfo.Keep_Time = System.Convert.ToInt32( inputData[i++]); } catch { dataInfo.Keep_Time = 0; }
			dataInfo.Unit_IndexID = inputData[i++];
			// Only "True" or "False" in any letter case parse; anything else, such as "1", becomes
			// false.
			try { dataInfo.MoveLoop = System.Convert.ToBoolean( inputData[i++]); } catch { dataInfo.MoveLoop = false; }
			try { dataInfo.MoveSpeed = System.Convert.ToInt32( inputData[i++]); } catch { dataInfo.MoveSpeed = 0; }
			// Duplicate IDs throw from Add.
			_DataMap.Add(dataInfo.Move_IndexID.ToString(), dataInfo );
			if(inputData.Length <= i) 
				break;
		}
	}

	
}
