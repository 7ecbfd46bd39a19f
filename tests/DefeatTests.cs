// Defeat and continue; pause, resume and quit a battle.
using System.Linq;
using UnityEngine;
using Xunit;

public class DefeatTests
{
	/// <summary>
	/// Touch sends one touch command per button and fails with that button's name if the command
	/// returns false.
	/// </summary>
	static void Touch(params string[] buttons) { foreach (string b in buttons) Assert.True(Program.Command("touch", b), b); }

	/// <summary>
	/// The engine steps 0.02 s at a time until an object named name exists or seconds have passed,
	/// for example at most 2000 steps for 40 s. Then the object must exist.
	/// </summary>
	static void RunUntilShown(string name, float seconds)
	{
		for (float t = 0f; t < seconds && GameObject.Find(name) == null; t += 0.02f) Engine.Step();
		Assert.NotNull(GameObject.Find(name));
	}

	static Manager_PlayerPrefs NormalBattle()
	{
		Start.Game(Start.NewPrefsFolder());
		Manager_PlayerPrefs save = Manager_PlayerPrefs.Instance;
		// Both prologs are marked as watched, so touching PlayButton goes straight into battle.
		save.IsPrologWatch = save.IsBossProlog = true;
		save.Difficulty = Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_NORMAL;   // its stage 1 mine, untapped, destroys the tank
		Touch("PlayButton");
		return save;
	}

	[Fact]
	public void TheFallenTanksContinueCountsDownToTheGameBoardOrGoldBuysTheBattleOn()
	{
		Manager_PlayerPrefs save = NormalBattle();
		Tank_Player tank = Manager_Instance.Instance.PlayerTank.GetComponent<Tank_Player>();
		RunUntilShown("ContinuePanel", 40f);
		Assert.False(tank.UnitInfo.IsLive);
		// One second after the panel appears, the countdown label reads 9.
		Engine.Run(1f);
		Assert.Equal("9", Start.Label("ContinueCountLabel"));
		Assert.Equal("1200", Start.Label("ContinueCarrotLabel"));   // 300 x (stage 1 + 3) on Normal
		// The fresh save cannot pay 1200, so the coin continue is refused with warning 189 and the
		// panel stays. Once the countdown runs out, the game board replaces the panel.
		Touch("ContinueCoinButton");
		Assert.Equal(189, UI_LabelPopup.WarningNumber);
		Touch("ContinueFreeButton");
		Assert.Equal(197, UI_LabelPopup.WarningNumber);   // no video ready
		Assert.NotNull(GameObject.Find("ContinuePanel"));
		RunUntilShown("GameBoardPanel", 10f);
		Assert.Null(GameObject.Find("ContinuePanel"));

		// A second battle starts from the menu. With 1500 gold, paying 1200 leaves 300, closes the
		// panel and brings the tank back at full HP.
		Touch("BackMenuButton", "PlayButton");
		save.Gold = 1500;
		RunUntilShown("ContinuePanel", 40f);
		int gold = save.Gold;
		Touch("ContinueCoinButton");
		Assert.Equal(gold - 1200, save.Gold);
		Assert.Null(GameObject.Find("ContinuePanel"));
		Assert.True(tank.UnitInfo.IsLive);
		Assert.Equal(tank.UnitInfo.MaxHP, tank.UnitInfo.HP);
		int score = Manager_Instance.Instance.GameScore;
		// For 30 more seconds no game board appears and the score grows, which shows that the
		// battle goes on after the continue.
		Engine.Run(30f);
		Assert.Null(GameObject.Find("GameBoardPanel"));
		Assert.True(Manager_Instance.Instance.GameScore > score);
	}

	[Fact]
	public void PauseStopsTimeResumeKeepsTheDifficultysSpeedAndQuitStopsTheSpawning()
	{
		NormalBattle();
		Engine.Run(5f);
		// The first active pooled enemy serves as a marker: its position shows whether time is
		// moving.
		Transform enemy = Manager_Instance.Instance.GetList("Enemy").First(o => o.gameObject.activeInHierarchy).transform;
		Touch("GamePauseButton");
		Vector3 at = enemy.position;
		Engine.Run(2f);
		Assert.Equal(0f, Time.timeScale);
		Assert.Equal(at, enemy.position);
		Touch("ResultButton");
		// Resuming sets the time scale back to Normal's 1.15, not to 1, and the enemy moves again.
		Assert.Equal(1.15f, Time.timeScale);
		Assert.Null(GameObject.Find("PausePanel"));
		Assert.NotEqual(at, enemy.position);

		// Quitting from the pause panel sets the time scale to 1 and returns to the menu. After 20
		// s no pooled enemy is active, so spawning has stopped.
		Touch("GamePauseButton", "QuitSprite");
		Assert.Equal(1f, Time.timeScale);
		Assert.NotNull(GameObject.Find("PlayButton"));
		Engine.Run(20f);
		Assert.DoesNotContain(Manager_Instance.Instance.GetList("Enemy"), o => o.gameObject.activeInHierarchy);
	}
}
