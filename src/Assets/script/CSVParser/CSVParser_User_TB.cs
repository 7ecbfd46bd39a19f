using System;
using UnityEngine;
using System.Collections.Generic;


public class CSVParser_User_TB : CSVParser
{
	/// <summary>
	/// One row of the user table, made of 38 int fields that are read in declaration order.
	/// </summary>
	public struct User_TB
	{
		public int  User_Lv;
		public int  MaxExp;
		public int   NextExp;
		public int   Exp;
		
		public int   MaxHP;
		public int     HP;
		
		public int     Body_Tier;
		
		public int     MaxTr_Count;
		public int     Tr_Count;
		
		public int     MaxMg_Count;
		public int     Mg_Count;
		
		public int     MaxFl_Count;
		public int     Fl_Count;
		
		public int     Cd_Equip;
		
		public int     MaxBy_UpgradeLv;
		public int     By_UpgradeLv;
		public int     MaxTr_UpgradeLv;
		public int     Tr_UpgradeLv;
		public int     MaxMg_UpgradeLv;
		public int     Mg_UpgradeLv;
		
		public int     Cd_IndexId;
		public int     Cd_Grade;
		
		public int     Skill1_ID;
		public int     Skill2_ID;
		public int     Skill3_ID;

		public int     Tr1_indexId;
		public int     Tr2_indexId;
		public int     Tr3_indexId;
		public int     Tr4_indexId;
		public int     Tr5_indexId;

		public int     Mg1_IndexId;
		public int     Mg2_IndexId;
		public int     Mg3_IndexId;

		public int     Fl1_IndexId;
		public int     Fl2_IndexId;
		public int     Fl3_IndexId;
		public int     Fl4_IndexId;
		public int     Fl5_IndexId;
	}
	
	private string							_baseFileName;
	public Dictionary<string,User_TB> 		_DataMap;
	
	/// <summary>
	/// The file name is only stored here. Reading happens in Load.
	/// </summary>
	public CSVParser_User_TB(string fileName)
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
		// i is the running cell index across all records, and every field read advances it by
		// exactly one.
		int i =0;

		// The map is created once and kept, so a second Parse call appends rows instead of
		// replacing them. A level already present then makes Add throw.
		if(_DataMap == null)
		{
			_DataMap = new Dictionary<string, User_TB>();
		}
		
		// A record is 38 consecutive cells and a trailing partial record is skipped. For example,
		// 80 cells give two records (76 cells) and the last 4 are ignored. Adding a column means
		// adding a read below in the matching position and raising 38.
		while(inputData.Length >= i + 38)
		{
			User_TB tableData;
			// A failed conversion, such as an empty or non-numeric cell, leaves the field 0 and
			// does not stop the row. Because the cell is still consumed, the fields after it keep
			// their positions.
			try{tableData.User_Lv				= Convert.ToInt32(inputData[i++]);}
			catch{tableData.User_Lv				= 0;}
			try{tableData.MaxExp				= Convert.ToInt32(inputData[i++]);}
			catch{tableData.MaxExp				= 0;}
			try{tableData.NextExp				= Convert.ToInt32(inputData[i++]);}
			catch{tableData.NextExp				= 0;}
			try{tableData.Exp					= Convert.ToInt32(inputData[i++]);}
			catch{tableData.Exp					= 0;}
			
			try{tableData.MaxHP					= Convert.ToInt32(inputData[i++]);}
			catch{tableData.MaxHP				= 0;}
			try{tableData.HP					= Convert.ToInt32(inputData[i++]);}
			catch{tableData.HP						= 0;}
			
			try{tableData.Body_Tier				= Convert.ToInt32(inputData[i++]);}
			catch{tableData.Body_Tier	= 0;}
			
			try{tableData.MaxTr_Count			= Convert.ToInt32(inputData[i++]);}
			catch{tableData.MaxTr_Count					= 0;}
			try{tableData.Tr_Count				= Convert.ToInt32(inputData[i++]);}
			catch{tableData.Tr_Count					= 0;}
			
			try{tableData.MaxMg_Count			= Convert.ToInt32(inputData[i++]);}
			catch{tableData.MaxMg_Count					= 0;}
			try{tableData.Mg_Count				= Convert.ToInt32(inputData[i++]);}
			catch{tableData.Mg_Count					= 0;}
			
			try{tableData.MaxFl_Count			= Convert.ToInt32(inputData[i++]);}
			catch{tableData.MaxFl_Count					= 0;}
			try{tableData.Fl_Count				= Convert.ToInt32(inputData[i++]);}
			catch{tableData.Fl_Count					= 0;}
			
			try{tableData.Cd_Equip				= Convert.ToInt32(inputData[i++]);}
			catch{tableData.Cd_Equip					= 0;}
			
			try{tableData.MaxBy_UpgradeLv		= Convert.ToInt32(inputData[i++]);}
			catch{tableData.MaxBy_UpgradeLv					= 0;}
			try{tableData.By_UpgradeLv			= Convert.ToInt32(inputData[i++]);}
			catch{tableData.By_UpgradeLv					= 0;}
			
			try{tableData.MaxTr_UpgradeLv		= Convert.ToInt32(inputData[i++]);}
			catch{tableData.MaxTr_UpgradeLv					= 0;}
			try{tableData.Tr_UpgradeLv			= Convert.ToInt32(inputData[i++]);}
			catch{tableData.Tr_UpgradeLv					= 0;}
			
			try{tableData.MaxMg_UpgradeLv		= Convert.ToInt32(inputData[i++]);}
			catch{tableData.MaxMg_UpgradeLv					= 0;}
			try{tableData.Mg_UpgradeLv			= Convert.ToInt32(inputData[i++]);}
			catch{tableData.Mg_UpgradeLv					= 0;}
			
			try{tableData.Cd_IndexId			= Convert.ToInt32(inputData[i++]);}
			catch{tableData.Cd_IndexId					= 0;}
			try{tableData.Cd_Grade				= Convert.ToInt32(inputData[i++]);}
			catch{tableData.Cd_Grade					= 0;}
			
			try{tableData.Skill1_ID				= Convert.ToInt32(inputData[i++]);}
			catch{tableData.Skill1_ID					= 0;}
			try{tableData.Skill2_ID				= Convert.ToInt32(inputData[i++]);}
			catch{tableData.Skill2_ID					= 0;}
			try{tableData.Skill3_ID				= Convert.ToInt32(inputData[i++]);}
			catch{tableData.Skill3_ID					= 0;}
			
			try{tableData.Tr1_indexId			= Convert.ToInt32(inputData[i++]);}
			catch{tableData.Tr1_indexId					= 0;}
			try{tableData.Tr2_indexId			= Convert.ToInt32(inputData[i++]);}
			catch{tableData.Tr2_indexId					= 0;}
			try{tableData.Tr3_indexId			= Convert.ToInt32(inputData[i++]);}
			catch{tableData.Tr3_indexId					= 0;}
			try{tableData.Tr4_indexId			= Convert.ToInt32(inputData[i++]);}
			catch{tableData.Tr4_indexId					= 0;}
			try{tableData.Tr5_indexId			= Convert.ToInt32(inputData[i++]);}
			catch{tableData.Tr5_indexId					= 0;}
			
			try{tableData.Mg1_IndexId			= Convert.ToInt32(inputData[i++]);}
			catch{tableData.Mg1_IndexId					= 0;}
			try{tableData.Mg2_IndexId			= Convert.ToInt32(inputData[i++]);}
			catch{tableData.Mg2_IndexId					= 0;}
			try{tableData.Mg3_IndexId			= Convert.ToInt32(inputData[i++]);}
			catch{tableData.Mg3_IndexId					= 0;}
			
			try{tableData.Fl1_IndexId			= Convert.ToInt32(inputData[i++]);}
			catch{tableData.Fl1_IndexId					= 0;}
			try{tableData.Fl2_IndexId			= Convert.ToInt32(inputData[i++]);}
			catch{tableData.Fl2_IndexId					= 0;}
			try{tableData.Fl3_IndexId			= Convert.ToInt32(inputData[i++]);}
			catch{tableData.Fl3_IndexId					= 0;}
			try{tableData.Fl4_IndexId			= Convert.ToInt32(inputData[i++]);}
			catch{tableData.Fl4_IndexId					= 0;}
			try{tableData.Fl5_IndexId			= Convert.ToInt32(inputData[i++]);}
			catch{tableData.Fl5_IndexId					= 0;}
			
			// Rows are keyed by level as text. Two rows whose level cells both fail to parse both
			// get the key "0", so Add throws on the second.
			_DataMap.Add(tableData.User_Lv.ToString(),tableData);

			// The loop condition already stops before a short record. This exits as soon as every
			// cell has been consumed.
			if(inputData.Length <= i)
				break;
		}
	}
}
