using UnityEngine;
using System;
using System.Collections.Generic;

public class CSVParser_BossSpawnGrupeN_TB : CSVParser
{
	private string _baseFileName;
	
	public Dictionary<string, SpawnGrupeTable> _DataMap;
	
	
	public CSVParser_BossSpawnGrupeN_TB(string fileName)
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
			_DataMap = new Dictionary<string, SpawnGrupeTable>();
		}
		
			SpawnGrupeTable _SpawnGrupeTable = new SpawnGrupeTable();
			
			_SpawnGrupeTable.SpawnGroup_IndexID = inputData[i++];
			try
			{
				_SpawnGrupeTable.PartsGroup = System.Convert.ToInt32(inputData[i++]);
			}
			catch
			{
				_SpawnGrupeTable.PartsGroup = 0;
			}
			try
			{
				_SpawnGrupeTable.PartsSubList = System.Convert.ToInt32(inputData[i++]);
			}
			catch
			{
				_SpawnGrupeTable.PartsSubList = 0;
			}
			try
			{
				_SpawnGrupeTable.Next_PartsGroup = System.Convert.ToInt32(inputData[i++]);
			}
			catch
			{
				_SpawnGrupeTable.Next_PartsGroup = 0;
			}
			try
			{
				_SpawnGrupeTable.Next_PartsSubList = System.Convert.ToInt32(inputData[i++]);
			}
			catch
			{
				_SpawnGrupeTable.Next_PartsSubList = 0;
			}
			_SpawnGrupeTable.Stage_info = inputData[i++];
			try
			{
				_SpawnGrupeTable.Time = System.Convert.ToInt32(inputData[i++]);
			}
			catch
			{
				_SpawnGrupeTable.Time = 0;
			}
			_SpawnGrupeTable.SpawnPatternID_1 = inputData[i++];
			try
			{
				_SpawnGrupeTable.SpawnProbability_1 = System.Convert.ToInt32(inputData[i++]);
			}
			catch
			{
				_SpawnGrupeTable.SpawnProbability_1 = 0;
			}
			_SpawnGrupeTable.SpawnPatternID_2 = inputData[i++];
			try
			{
				_SpawnGrupeTable.SpawnProbability_2 = System.Convert.ToInt32(inputData[i++]);
			}
			catch
			{
				_SpawnGrupeTable.SpawnProbability_2 = 0;
			}
			_SpawnGrupeTable.Type1Enemy = inputData[i++];
			_SpawnGrupeTable.Type2Enemy = inputData[i++];
			_SpawnGrupeTable.Type3Enemy = inputData[i++];
			_SpawnGrupeTable.Type4Enemy = inputData[i++];
			_SpawnGrupeTable.Type5Enemy = inputData[i++];
			
			
			_DataMap.Add (_SpawnGrupeTable.SpawnGroup_IndexID, _SpawnGrupeTable);
			
			
	}
	
	public struct SpawnGrupeTable
	{
		public string SpawnGroup_IndexID;
		public int PartsGroup;		
		public int PartsSubList;
		public int Next_PartsGroup;
		public int Next_PartsSubList;
		public string Stage_info;	
		public int Time;	
		public string SpawnPatternID_1;	
		public int SpawnProbability_1;	
		public string SpawnPatternID_2;	
		public int SpawnProbability_2;	
		public string Type1Enemy;	
		public string Type2Enemy;	
		public string Type3Enemy;	
		public string Type4Enemy;	
		public string Type5Enemy;	
	}
}
