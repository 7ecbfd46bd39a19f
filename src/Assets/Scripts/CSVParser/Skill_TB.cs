/*
 * Builds skill records from a flat array of text entries, 17 per record, and keys each by its
 * first entry in _DataMap. Load passes the stored file name to the base class's LoadFile. Parse
 * creates the map on first use and appends to it on every later call.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class CSVParser_Skill_TB : CSVParser
{
	private string _baseFileName;

	public Dictionary<string, Skill_TB> _DataMap;
	
	public CSVParser_Skill_TB(string fileName)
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
		
		if(_DataMap == null){
			_DataMap = new Dictionary<string, Skill_TB>();
		}

		// A record is read only while at least 17 entries are left, so a trailing partial record
		// is dropped.
		while(inputData.Length >= i + 17)
		{
			Skill_TB _Skill_TB = new Skill_TB();
			
			_Skill_TB.Skill_IndexID = inputData[i++];
			_Skill_TB.Name_KR = inputData[i++];
			_Skill_TB.Name_EN = inputData[i++];
			_Skill_TB.Description = inputData[i++];
			_Skill_TB.SkillType = inputData[i++];
			_Skill_TB.Shot_Index = inputData[i++];
			_Skill_TB.SkillType_Variable1 = inputData[i++];
			_Skill_TB.SkillType_Variable2 = inputData[i++];
			_Skill_TB.SkillType_Variable3 = inputData[i++];
			_Skill_TB.SkillType_Variable4 = inputData[i++];
			_Skill_TB.SkillType_Variable5 = inputData[i++];
			_Skill_TB.SkillTartget = inputData[i++];
			_Skill_TB.TargetSkill_IndexID = inputData[i++];
			_Skill_TB.UsingMethod = inputData[i++];
			try
			{
				// CoolTime is the only numeric column; a blank or non-integer cell leaves it 0
				// instead of stopping the parse.
				_Skill_TB.CoolTime = System.Convert.ToInt32(inputData[i++]);	
			}
			catch
			{
				_Skill_TB.CoolTime = 0;
			}
			_Skill_TB.Icon = inputData[i++];
			_Skill_TB.StringID = inputData[i++];
			
			
			// ToString on a string returns it unchanged; a duplicate Skill_IndexID makes Add
			// throw.
			_DataMap.Add (_Skill_TB.Skill_IndexID.ToString(), _Skill_TB);
			
			if( inputData.Length <= i )
				break;
		}
	}
	
	public struct Skill_TB
	{
		public string Skill_IndexID;
		public string Name_KR;
		public string Name_EN;
		public string Description;
		public string SkillType;
		public string Shot_Index;		
		public string SkillType_Variable1;
		public string SkillType_Variable2;
		public string SkillType_Variable3;
		public string SkillType_Variable4;
		public string SkillType_Variable5;
		public string SkillTartget;
		public string TargetSkill_IndexID;
		public string UsingMethod;
		public int CoolTime;
		public string Icon;
		public string StringID;
	}
}
