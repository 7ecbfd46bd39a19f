// The game's data: every table Manager_CSV loads at the start is found and parsed, and stage 1 finds its rows.
using System;
using System.Collections;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class DataTests
{
	/// <summary>
	/// Logged swaps Console.Out for a StringWriter while run executes. It puts the old writer back
	/// in finally, even when run throws, and returns everything that was written, so a test can
	/// search it for exception names.
	/// </summary>
	static string Logged(Action run)
	{
		TextWriter before = Console.Out;
		StringWriter log = new StringWriter();
		Console.SetOut(log);
		try { run(); } finally { Console.SetOut(before); }
		return log.ToString();
	}

	[Fact]
	public void ManagerCsvLoadsEveryTable()
	{
		Manager_CSV tables = null;
		// The test only adds the component and makes no other call, so the tables must load as
		// part of adding Manager_CSV.
		string log = Logged(() => tables = new GameObject("_CSVManager").AddComponent<Manager_CSV>());

		// Reflection finds every public Manager_CSV field whose type is a CSVParser and reads that
		// parser's _DataMap as a non-generic IDictionary. Each map must hold at least one row, so
		// a new parser field is checked without changing this test.
		foreach (System.Reflection.FieldInfo field in typeof(Manager_CSV).GetFields().Where(f => typeof(CSVParser).IsAssignableFrom(f.FieldType)))
		{
			object parser = field.GetValue(tables);
			IDictionary rows = (IDictionary)parser.GetType().GetField("_DataMap").GetValue(parser);
			Assert.True(rows != null && rows.Count > 0, field.Name + " loaded no row");
		}
		Assert.DoesNotContain("Exception", log);
		Assert.DoesNotContain("not found", log);
	}

	[Fact]
	public void ARowKeepsItsDecimalsAndATrailingEmptyCellAddsNoRecord()
	{
		CSVParser_UnitSpawn units = new GameObject("csv").AddComponent<CSVParser_UnitSpawn>();
		// The row ends with a comma, so Split adds an empty last cell. The single record shows
		// that this cell adds no entry, and 1.5, 2.5 and 1500.5 show that decimal cells keep their
		// fractions.
		units.Parse("Un_Test,a,b,infantry,inf_Soldier,N/A,1,N/A,N/A,0,1.5,0,30,30,0,2.5,0,0,0,1500.5,0,0,1,0,10,inf_Soldier,n/a,n/a,n/a,n/a,n/a,".Split(','));
		Assert.Single(units._DataMap);
		Assert.Equal(1.5f, units._DataMap["Un_Test"].Speed);
		Assert.Equal(2.5f, units._DataMap["Un_Test"].Damage);
		Assert.Equal(1500.5f, units._DataMap["Un_Test"].Fire_Of_Rate);
		CSVParser_Body_TB bodies = new GameObject("csv").AddComponent<CSVParser_Body_TB>();
		// The shorter body-table row also ends with an empty cell, and it too must give exactly
		// one record.
		bodies.Parse("Body_Test,a,b,1,500,100,n/a,n/a,".Split(','));
		Assert.Single(bodies._DataMap);
	}

	[Theory]
	[InlineData(Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_EASY)]
	[InlineData(Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_NORMAL)]
	[InlineData(Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_HARD)]
	public void StageOneFindsItsRowsOnEachDifficulty(Manager_PlayerPrefs.DIFFICULTY difficulty)
	{
		string log = Logged(() =>
		{
			// Each difficulty starts on its own new prefs folder. OnClick is sent straight to
			// PlayButton, and the prolog is marked as watched so the battle begins at once.
			Start.Game(Start.NewPrefsFolder());
			Manager_PlayerPrefs.Instance.Difficulty = difficulty;
			Manager_PlayerPrefs.Instance.IsPrologWatch = true;
			GameObject.Find("PlayButton").SendMessage("OnClick");
			// After 25 seconds of simulated time the wave label must show BOSS on every
			// difficulty.
			Engine.Run(25f);
		});

		Assert.Contains("BOSS", Start.Label("WaveLabel"));
		// A missing key or row for a difficulty would show up in the log as one of these
		// exceptions.
		Assert.DoesNotContain("KeyNotFoundException", log);
		Assert.DoesNotContain("IndexOutOfRangeException", log);
	}
}
