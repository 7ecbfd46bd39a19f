// The start makes or loads the save, and the save is protected.
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

public class StartTests
{
	[Fact]
	public void FirstStartMakesTheDefaultSaveAndTheSecondLoadsIt()
	{
		string prefs = Start.NewPrefsFolder();
		Start.Game(prefs);
		Manager_PlayerPrefs save = Manager_PlayerPrefs.Instance;
		// The first start on an empty folder builds the default save. Slot 0 is unlocked, body,
		// turret and flag are equipped, there is one commander, and every candidate is a commander
		// item. The menu labels must match the save's values.
		Assert.NotEmpty(Manager_CSV.Instance.CSVParser_Item_TB._DataMap);
		Assert.True(save.localTank[0].IsAble);
		Assert.NotEqual(-1, save.NowTankInfo().EquitBody);
		Assert.NotEqual(-1, save.NowTankInfo().EquitTurret1);
		Assert.NotEqual(-1, save.NowTankInfo().EquitFlag1);
		Assert.Single(save.CommanderItem);
		Assert.All(save.CommandoInstance, c => Assert.StartsWith("Item_Pt_Cd", c.name));
		Assert.Equal(save.Gold.ToString(), Start.Label("CoinLabel"));
		Assert.Equal(save.UserLevel.ToString(), Start.Label("LevelLabel"));
		Assert.Equal(save.BastGameScore.ToString(), Start.Label("BestScoreLabel"));
		// A key that was never written reads as 0.
		Assert.Equal(0, PlayerData.GetInt("NeverSaved"));

		// The gold is raised before quitting, so the restart on the same folder must load 777 more
		// than the default.
		save.Gold += 777;
		int gold = save.Gold;
		Engine.Quit();

		Start.Game(prefs);
		Assert.Equal(gold, Manager_PlayerPrefs.Instance.Gold);
		Assert.Equal(gold.ToString(), Start.Label("CoinLabel"));
	}

	[Fact]
	public void TheSaveIsUnreadableAndATamperedSecureIntStopsTime()
	{
		string prefs = Start.NewPrefsFolder();
		Start.Game(prefs);
		Engine.Quit();
		// None of these key or item names may appear in plain text in the saved file.
		string file = File.ReadAllText(Path.Combine(prefs, "playerprefs.json"));
		foreach (string plain in new[] { "Gold", "NowStage", "UserLevel", "Item_Pt_By1001" })
			Assert.DoesNotContain(plain, file);

		Manager_PlayerPrefs save = Manager_PlayerPrefs.Instance;
		int key = 0;
		// The loop leaves key set to the last commander key in enumeration order.
		foreach (int k in save.CommanderItem.Keys) key = k;
		Manager_PlayerPrefs.Commander commander = save.CommanderItem[key];
		// Grade is held in an object, so the reflected write and the cast back act on the same
		// instance. The changed Commander is then stored back into the dictionary.
		object grade = commander.Grade;
		FieldInfo memory = typeof(SecureInt).GetField("m_value", BindingFlags.NonPublic | BindingFlags.Instance);
		// XOR with 0x40 flips one bit of the stored m_value directly, without going through
		// SecureInt's setter.
		memory.SetValue(grade, (int)memory.GetValue(grade) ^ 0x40);
		commander.Grade = (SecureInt)grade;
		save.CommanderItem[key] = commander;

		// The time scale is set to 1 first, so a 0 afterwards can only come from reading the
		// altered Grade.
		Time.timeScale = 1f;
		int read = save.CommanderItem[key].Grade;
		Assert.Equal(0f, Time.timeScale);
	}
}
