/*
 * Turns a flat string array into MGun_TB records of ten fields (an ID, two names, six integer
 * stats and an attack sound name), kept in _DataMap under Mg_IndexId. The constructor logs the
 * file name that Load later hands to the base LoadFile.
 */
using UnityEngine;
using System.Collections.Generic;

public class CSVParser_MGun_TB : CSVParser
{
	public struct MGun_TB 
	{
		public string Mg_IndexId;
		public string Name_KR;
		public string Name_EN;
		public int Tier;
		public int Attack_Min;
		public int Attack_Max;
		public int DPS;
		public int Damage;
		public int FireRate;
		public string Sound_Attack;
		
	}
	private string _baseFileName;
	
	public Dictionary<string, MGun_TB> _DataMap;
	
	public CSVParser_MGun_TB(string fileName)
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
			_DataMap = new Dictionary<string, MGun_TB>();
		}
		// Ten fields are needed per record; with 25 fields, records start at 0 and 10 and the last
		// five are not read.
		while(inputData.Length >= i + 10) 
		{
			MGun_TB dataInfo;
			dataInfo.Mg_IndexId = inputData[i++];
			dataInfo.Name_KR = inputData[i++];
			dataInfo.Name_EN = inputData[i++];
			try { dataInfo.Tier = System.Convert.ToInt32( inputData[i++]); } catch { dataInfo.Tier = 0; }
			// Stats that fail integer conversion, such as "1.25", become 0.
			try { dataInfo.Attack_Min = System.Convert.ToInt32( inputData[i++]); } catch { dataInfo.Attack_Min = 0; }
			try { dataInfo.Attack_Max = System.Convert.ToInt32( inputData[i++]); } catch { dataInfo.Attack_Max = 0; }
			try { dataInfo.DPS = System.Convert.ToInt32( inputData[i++]); } catch { dataInfo.DPS = 0; }
			try { dataInfo.Damage = System.Convert.ToInt32( inputData[i++]); } catch { dataInfo.Damage = 0; }
			try { dataInfo.FireRate = System.Convert.ToInt32( inputData[i++]); } catch { dataInfo.FireRate = 0; }
			dataInfo.Sound_Attack = inputData[i++];
			// A repeated ID throws from Add.
			_DataMap.Add(dataInfo.Mg_IndexId.ToString(), dataInfo );
			if(inputData.Length <= i) 
				break;
		}
	}

	
}
