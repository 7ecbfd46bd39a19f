// Job 1, its data half: every table Manager_CSV loads at the start is found and parsed, and stage 1 finds its rows.
using System;
using System.Collections;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class DataTests
{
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
		string log = Logged(() => tables = new GameObject("_CSVManager").AddComponent<Manager_CSV>());

		foreach (System.Reflection.FieldInfo field in typeof(Manager_CSV).GetFields().Where(f => typeof(CSVParser).IsAssignableFrom(f.FieldType)))
		{
			object parser = field.GetValue(tables);
			IDictionary rows = (IDictionary)parser.GetType().GetField("_DataMap").GetValue(parser);
			Assert.True(rows != null && rows.Count > 0, field.Name + " loaded no row");
		}
		Assert.DoesNotContain("Exception", log);
		Assert.DoesNotContain("not found", log);
	}

	[Theory]
	[InlineData(Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_EASY)]
	[InlineData(Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_NORMAL)]
	[InlineData(Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_HARD)]
	public void StageOneFindsItsRowsOnEachDifficulty(Manager_PlayerPrefs.DIFFICULTY difficulty)
	{
		string log = Logged(() =>
		{
			Start.Game(Start.NewPrefsFolder());
			Manager_PlayerPrefs.Instance.Difficulty = difficulty;
			Manager_PlayerPrefs.Instance.IsPrologWatch = true;
			GameObject.Find("PlayButton").SendMessage("OnClick");
			Engine.Run(25f);
		});

		Assert.Contains("BOSS", Start.Label("WaveLabel"));
		Assert.DoesNotContain("KeyNotFoundException", log);
		Assert.DoesNotContain("IndexOutOfRangeException", log);
	}
}
