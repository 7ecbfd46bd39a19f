/*
 * Reads the user-level table: Parse groups a flat array of cells into rows of three integers and
 * stores each row in _DataMap, keyed by its level as text.
 */
using System;
using UnityEngine;
using System.Collections.Generic;


public class CSVParser_UserLv_TB : CSVParser
{
	public struct UserLv_TB
	{
		public int  User_Lv;
		public int  MaxExp;
		public int   NextExp;
	}
	
	private string							_baseFileName;
	public Dictionary<string,UserLv_TB> 	_DataMap;
	
	public CSVParser_UserLv_TB(string fileName)
	{
		_baseFileName		= fileName;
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
		int i =0;

		if(_DataMap == null)
		{
			_DataMap = new Dictionary<string, UserLv_TB>();
		}
		
		// Only whole triples are read. For example, 7 cells give two rows and the last cell is
		// dropped. A cell that is not an integer becomes 0.
		while(inputData.Length >= i + 3)
		{
			UserLv_TB tableData;
			try{tableData.User_Lv				= Convert.ToInt32(inputData[i++]);}
			catch{tableData.User_Lv				= 0;}
			try{tableData.MaxExp				= Convert.ToInt32(inputData[i++]);}
			catch{tableData.MaxExp				= 0;}
			try{tableData.NextExp				= Convert.ToInt32(inputData[i++]);}
			catch{tableData.NextExp				= 0;}

			// _DataMap persists across Parse calls, so a level that is already present makes Add
			// throw.
			_DataMap.Add(tableData.User_Lv.ToString(),tableData);

			if(inputData.Length <= i)
				break;
		}
	}
}
