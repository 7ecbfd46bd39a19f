// Battles: play a stage, fight, boss wave and stage clear, drops and pick-ups.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Each test starts the game through Start.Game with a prefs folder, then drives it with the host's
/// commands and Engine steps and reads the outcome from labels, saved data and live units.
/// </summary>
public class BattleTests
{
	// Runs the game frame by frame until `done`, at most `seconds`.
	static bool RunUntil(Func<bool> done, float seconds)
	{
		// The loop counts each Engine.Step as 0.02 s, whatever time a step really advances, so 5 s
		// allows about 250 steps, and done is checked once more after the last step.
		for (float t = 0f; t < seconds; t += 0.02f)
		{
			if (done()) return true;
			Engine.Step();
		}
		return done();
	}

	static IEnumerable<Unit> Live(string tag)
	{
		// Distinct drops repeats from the manager's list, and inactive objects and units whose
		// UnitInfo says they are dead are left out.
		return Manager_Instance.Instance.GetList(tag).Distinct().Where(o => o.gameObject.activeInHierarchy).Select(o => o.GetComponent<Unit>()).Where(u => u.UnitInfo.IsLive);
	}

	// A finger on the screen over the object, as the host's `tap` does.
	static void Tap(GameObject target)
	{
		// The press and the release each get their own step, so the game sees the touch begin and
		// end on separate frames.
		Input.Press(Camera.main.WorldToScreenPoint(target.transform.position));
		Engine.Step();
		Input.Release();
		Engine.Step();
	}

	static Manager_PlayerPrefs Battle(string prefs, Manager_PlayerPrefs.DIFFICULTY difficulty)
	{
		// Marking the prologue as watched makes a later PlayButton go straight to battle instead
		// of the prologue the first test has to skip.
		Start.Game(prefs);
		Manager_PlayerPrefs save = Manager_PlayerPrefs.Instance;
		save.IsPrologWatch = true;
		save.Difficulty = difficulty;
		return save;
	}

	[Fact]
	public void PlayStartsTheSavedStageAndItsRowsSpawnAtTheirLines()
	{
		Start.Game(Start.NewPrefsFolder());
		Program.Command("touch", "PlayButton");   // the first time opens the prologue
		Program.Command("touch", "SkipButton");
		SpawnInfo spawn = Manager_Instance.Instance.spawninfo;

		// The test waits up to 5 s for the first enemies, which must belong to the saved first
		// stage.
		Assert.True(RunUntil(() => Live("Enemy").Any(), 5f));
		Assert.Equal(1, SpawnInfo.StageIndex);
		// SpawnGroupE_TB Parts001_001_001 -> SpawnPattern_001: riflemen on lines 4 and 7
		Assert.Equal(new[] { spawn.LineList[4].transform.position.x, spawn.LineList[7].transform.position.x }, Live("Enemy").Select(u => u.transform.position.x).OrderBy(x => x));
		Assert.Equal("BOSS    1 / 3", Start.Label("WaveLabel"));
		// The marker position is taken before the later waves so the check below can see that it
		// moved right.
		float progress = spawn.StageProgress.transform.localPosition.x;

		// Once the wave count reaches 3, the label must show the second wave and the progress
		// marker must have advanced.
		Assert.True(RunUntil(() => SpawnInfo.TotalSpawnIndex == 3, 10f));
		Assert.Equal("BOSS    2 / 3", Start.Label("WaveLabel"));
		Assert.True(spawn.StageProgress.transform.localPosition.x > progress);
	}

	[Fact]
	public void TheTankFightsAndATapTargetsAnEnemyClearsAMineAndKillsAParatrooper()
	{
		Manager_PlayerPrefs save = Battle(Start.NewPrefsFolder(), Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_NORMAL);
		save.IsBossProlog = true;   // seen before: the boss's popup does not stop the battle
		// This registers the Mg3001 item, points the tank's first machine-gun slot at its key and
		// mounts it on the body before the battle starts.
		save.EquititemSet("Item_Pt_Mg3001");
		save.NowTankInfo().EquitMachineGun1 = save.Equititem.First(e => e.Value.name == "Item_Pt_Mg3001").Key;
		Tank_Player tank = Manager_Instance.Instance.PlayerTank.GetComponent<Tank_Player>();
		Manager_Instance.Instance.SetMG1(save.NowTankInfo().EquitMachineGun1, tank.GetComponentInChildren<Parts_Body>().gameObject, true);
		Program.Command("touch", "PlayButton");

		Turret mg = tank.Tank_Gun1.GetComponentInChildren<Turret>();
		Assert.Equal(5f, mg.powerDamage);   // MGun_TB Mg_3001
		Assert.Equal(30f, mg.Range_Max);
		// The test treats bReadyFire turning false as the gun having fired, and the score label
		// leaving 0 as a hit being counted.
		Assert.True(RunUntil(() => !mg.bReadyFire, 20f));
		Assert.True(RunUntil(() => Start.Label("ScoreLabel") != "0", 10f));

		// The test waits for a paratrooper still above a height of 2, so the tap lands while it is
		// falling.
		Assert.True(RunUntil(() => Live("Enemy").Any(u => u.IsAirDrop && u.transform.position.y > 2f), 10f));
		Unit para = Live("Enemy").First(u => u.IsAirDrop);
		Tap(para.gameObject);
		Assert.False(para.UnitInfo.IsLive);

		LookTarget2 mount = tank.Tank_Turret1.GetComponentInChildren<LookTarget2>();
		// This picks the ground enemy, excluding the boss, with the largest z that the turret is
		// not already aiming at, so the check proves that the tap changed the target.
		Unit far = Live("Enemy").Where(u => u.transform.position.y < 1f && u.UnitInfo.ArmyType != "Boss" && u.gameObject != mount.targetobject).OrderBy(u => -u.transform.position.z).First();
		Tap(far.gameObject);
		// One more step lets the mount pick up the tapped target before the check.
		Engine.Step();
		Assert.Same(far.gameObject, mount.targetobject);   // not the nearest one it had

		Mine mine = null;
		// The test waits for a mine with IsJump set; the first tap only counts one touch, and the
		// second removes the mine.
		Assert.True(RunUntil(() => (mine = Manager_Instance.Instance.GetList("Object").Select(o => o.GetComponent<Mine>()).FirstOrDefault(m => m != null && m.IsJump)) != null, 15f));
		Tap(mine.gameObject);
		Assert.Equal(1, mine.UnitInfo.Touch);
		Tap(mine.gameObject);
		Assert.False(mine.gameObject.activeSelf);

		// Once the defence drops below its full value, HP must still be at its maximum.
		Assert.True(RunUntil(() => tank.UnitInfo.NowDefance < tank.UnitInfo.Defance, 20f));
		Assert.Equal(tank.UnitInfo.MaxHP, tank.UnitInfo.HP);   // the defence takes the first hits
		Assert.True(tank.UnitInfo.IsLive);
	}

	[Fact]
	public void TheBossCallsItsSupportAndItsDeathClearsTheStage()
	{
		string prefs = Start.NewPrefsFolder();
		Battle(prefs, Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_EASY);
		Program.Command("touch", "PlayButton");

		Assert.True(RunUntil(() => Time.timeScale == 0f, 20f));   // the boss prologue
		Assert.Equal("A boss is coming", Start.Label("BossPrologLable"));
		Program.Command("touch", "ClosePopupButton");
		Assert.Equal("A7V", Start.Label("BossNameLable"));
		Assert.EndsWith("/ 800", Start.Label("BossHPLable"));

		// BossSpawnGroupE_TB Parts001_001 -> SpawnPattern_005: a rifleman on line 6, which no stage row uses
		float line6 = Manager_Instance.Instance.spawninfo.LineList[6].transform.position.x;
		Assert.True(RunUntil(() => Live("Enemy").Any(u => u.transform.position.x == line6), 30f));

		Assert.True(RunUntil(() => Manager_PlayerPrefs.Instance.Difficulty == Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_NORMAL, 40f));   // stage 1 was Easy's last
		// The score is kept so it can be compared with the best score shown after the reload.
		int score = Manager_Instance.Instance.GameScore;
		Assert.True(score > 0);
		Assert.Equal(1, PlayerData.GetInt("NowStage"));
		// Quitting and then starting again with the same prefs folder reloads the saved data, so
		// the best score and the stage label must come back from what was stored.
		Engine.Quit();

		Start.Game(prefs);
		Assert.Equal(score.ToString(), Start.Label("BestScoreLabel"));
		Assert.Equal("Level - 4", Start.Label("StageLabel"));
	}

	[Fact]
	public void TheGirlPassingTheTankDropsAnItemThatIsPickedUp()
	{
		Manager_PlayerPrefs save = Battle(Start.NewPrefsFolder(), Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_EASY);
		save.IsBossProlog = true;
		Program.Command("touch", "PlayButton");
		// The counts are taken before the girl spawns, so any one of the three drop outcomes shows
		// up as a change.
		int gold = save.Gold, repair = save.ItemHave["Item_Repair001"], shells = save.ItemHave["Item_Shell101"];
		Manager_Instance.Instance.spawninfo.SpawnList("Un_Ob_01_006", 5);

		// DropRate_00001: 50 gold, a repair kit or 2 high explosive shells
		Assert.True(RunUntil(() => save.Gold == gold + 50 || save.ItemHave["Item_Repair001"] == repair + 1 || save.ItemHave["Item_Shell101"] == shells + 2, 40f));

		// a tap on the girl costs the player his tank
		Manager_Instance.Instance.spawninfo.SpawnList("Un_Ob_01_006", 5);
		Assert.True(RunUntil(() => Live("Enemy").Any(u => u is Soldier_Girl && u.transform.position.z > 40f), 5f));
		Tap(Live("Enemy").First(u => u is Soldier_Girl).gameObject);
		// The continue panel appearing and the tank's UnitInfo reporting it dead show what the tap
		// on the girl cost.
		Assert.True(RunUntil(() => GameObject.Find("ContinuePanel") != null, 5f));
		Assert.False(Manager_Instance.Instance.PlayerTank.GetComponent<Unit>().UnitInfo.IsLive);
	}
}
