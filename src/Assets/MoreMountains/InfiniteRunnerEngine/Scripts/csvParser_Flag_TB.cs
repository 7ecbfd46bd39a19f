/*
 * Builds Flag_TB entries from a flat string array, six fields per record, and keeps them in
 * _DataMap under Fl_IndexId; Load forwards the stored file name to the base LoadFile.
 */
using UnityEngine;
using System.Collections.Generic;

public class CSVParser_Flag_TB : CSVParser
{
	public struct Flag_TB 
	{
		public string Fl_IndexId;
		public string Name_KR;
		public string Name_EN;
		public int Tier;
		public int Fl_Resource;
		public int Description;
		
	}
	private string _baseFileName;
	
	public Dictionary<string, Flag_TB> _DataMap;
	
	public CSVParser_Flag_TB(string fileName)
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
			_DataMap = new Dictionary<string, Flag_TB>();
		}
		// Six fields must remain for another record; a 13-field array gives two records, at 0 and
		// 6, and field 12 is skipped.
		while(inputData.Length >= i + 6) 
		{
			Flag_TB dataInfo;
			dataInfo.Fl_IndexId = inputData[i++];
			dataInfo.Name_KR = inputData[i++];
			dataInfo.Name_EN = inputData[i++];
			try { dataInfo.Tier = System.Convert.ToInt32( inputData[i++]); } catch { dataInfo.Tier = 0; }
			try { dataInfo.Fl_Resource = System.Convert.ToInt32( inputData[i++]); } catch { dataInfo.Fl_Resource = 0; }
			// Description is stored as an int, so text in that column becomes 0.
			try { dataInfo.Description = System.Convert.ToInt32( inputData[i++]); } catch { dataInfo.Description = 0; }
			_DataMap.Add(dataInfo.Fl_IndexId.ToString(), dataInfo );
			if(inputData.Length <= i) 
				break;
		}
	}

	
}
