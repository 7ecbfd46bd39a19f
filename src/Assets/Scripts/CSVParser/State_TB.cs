/*
 * Parses state records from a flat array of text entries into _DataMap keyed by State_IndexID,
 * converting three columns to int and one to bool. Load forwards the stored file name to the base
 * class's LoadFile. Parse creates the map on the first call and adds to it afterwards.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

public class CSVParser_State_TB : CSVParser
{
	private string _baseFileName;

	public Dictionary<string, State_TB> _DataMap;
	
	public CSVParser_State_TB(string fileName)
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
			_DataMap = new Dictionary<string, State_TB>();
		}
		
		
		while(inputData.Length >= i + 9)
		{
			State_TB _State_TB = new State_TB();
			
			_State_TB.State_IndexID = inputData[i++];
			_State_TB.Desciption = inputData[i++];
			_State_TB.StateType = inputData[i++];			
			_State_TB.Enchant = inputData[i++];
			try
			{
				// StateType_Variable1, StateType_Variable2 and LifeTime become 0 when their text
				// is blank or not a whole number, so "2.5" stores 0.
				_State_TB.StateType_Variable1 = System.Convert.ToInt32(inputData[i++]);
			}
			catch
			{
				_State_TB.StateType_Variable1 = 0;
			}
			try
			{
				_State_TB.StateType_Variable2 = System.Convert.ToInt32(inputData[i++]);
			}
			catch
			{
				_State_TB.StateType_Variable2 = 0;
			}
			try
			{
				_State_TB.LifeTime = System.Convert.ToInt32(inputData[i++]);
			}
			catch
			{
				_State_TB.LifeTime = 0;
			}
			_State_TB.StatePriority = inputData[i++];
			_State_TB.TargetState_ID = inputData[i++];
			// Only the exact text "TRUE" sets Stack; any other casing or value leaves it false.
			if(inputData[i] == "TRUE")
				_State_TB.Stack = true;
			else
				_State_TB.Stack = false;
				
			// Moves past the Stack entry, which the check above read in place.
			i++;
			
			
			// A duplicate State_IndexID makes Add throw, leaving the records before it in the map.
			_DataMap.Add (_State_TB.State_IndexID.ToString(), _State_TB);
			
			if( inputData.Length <= i )
				break;
		}
	}
	
	public struct State_TB
	{
		public string State_IndexID;
		public string Desciption;
		public string StateType;
		public string Enchant;
		public int StateType_Variable1;
		public int StateType_Variable2;
		public int LifeTime;
		public string StatePriority;
		public string TargetState_ID;
		public bool Stack;
	}
}
