/*
 * Parses spawn pattern records, 17 text entries each, from a flat array into _DataMap keyed by
 * SpawnPattern_indexID. Load gives the stored file name to the base class's LoadFile. Parse
 * creates the map only when it is null and otherwise appends to it.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class CSVParser_SpawnPatton : CSVParser
{
	#region Members
	private string _baseFileName;
	
	public Dictionary<string, SpawnPatton> _DataMap;
	#endregion
	
	#region Constructor
	public CSVParser_SpawnPatton(string fileName)
	{
		_baseFileName = fileName;   
		Debug.Log(_baseFileName);       
	}
	#endregion
	
	#region Methods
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
			_DataMap = new Dictionary<string, SpawnPatton>();
		}
		
		
		// Reads a record only while 17 entries remain, so 34 entries give exactly two records and
		// 35 leave one entry unread.
		while(inputData.Length >= i + 17)
		{
			SpawnPatton _SpawnPatton = new SpawnPatton();
			
			_SpawnPatton.SpawnPattern_indexID = inputData[i++];
			// Every column, the position ones included, is kept as the raw text given, with no
			// conversion.
			_SpawnPatton.Postion01 = inputData[i++];
			_SpawnPatton.Postion02 = inputData[i++];
			_SpawnPatton.Postion03 = inputData[i++];
			_SpawnPatton.Postion04 = inputData[i++];
			_SpawnPatton.Postion05 = inputData[i++];
			_SpawnPatton.Postion06 = inputData[i++];
			_SpawnPatton.Postion07 = inputData[i++];
			_SpawnPatton.Postion08 = inputData[i++];
			_SpawnPatton.Postion09 = inputData[i++];
			_SpawnPatton.Postion10 = inputData[i++];
			_SpawnPatton.Postion11 = inputData[i++];
			_SpawnPatton.Postion12 = inputData[i++];
			_SpawnPatton.PostionAir1 = inputData[i++];
			_SpawnPatton.PostionEnemyAir1 = inputData[i++];
			_SpawnPatton.PostionEnemyAir2 = inputData[i++];
			_SpawnPatton.PositionReplacement = inputData[i++];
			
			
			// A repeated pattern id makes Add throw and ends the parse, with the earlier records
			// already in the map.
			_DataMap.Add (_SpawnPatton.SpawnPattern_indexID, _SpawnPatton);
			
			// Stops once every entry has been consumed; the while test would also end the loop at
			// this point.
			if( inputData.Length <= i )
				break;
		}
	}
	#endregion
	
	public struct SpawnPatton
	{
		public string SpawnPattern_indexID;
		public string Postion01;
		public string Postion02;
		public string Postion03;
		public string Postion04;
		public string Postion05;
		public string Postion06;
		public string Postion07;
		public string Postion08;
		public string Postion09;
		public string Postion10;
		public string Postion11;
		public string Postion12;
		public string PostionAir1;	
		public string PostionEnemyAir1;
		public string PostionEnemyAir2;
		public string PositionReplacement;
	}
}
