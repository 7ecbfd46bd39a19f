// The option panel (sound, effects, reset, popups), the exit popup, and the language choice.
using UnityEngine;
using Xunit;

public class OptionTests
{
	[Fact]
	public void SoundOffAndAResetSurviveTheExitAndTheBackKeyOpensIt()
	{
		string prefs = Start.NewPrefsFolder();
		Start.Game(prefs);
		// Turning sound and effects off shows the pressed sprite on the sound button and stops the
		// music source.
		Assert.True(Program.Command("touch", "OptionButton"));
		Assert.True(Program.Command("touch", "SoundButton"));
		Assert.True(Program.Command("touch", "EffectButton"));
		Assert.Equal("bt_bgsound_press", GameObject.Find("SoundButton").GetComponent<UISprite>().spriteName);
		Assert.False(Manager_Sound.Instance.audioSource1.isPlaying);
		Assert.True(Program.Command("touch", "CreditsButton"));
		Assert.True(Program.Command("touch", "ClosePopupButton"));
		Assert.Null(GameObject.Find("CreditPopup"));

		// The best score and the stage are raised before the reset so that the reset has something
		// to clear. After the restart the label must read 0, NowStage 1 and the difficulty Easy.
		Manager_PlayerPrefs.Instance.BastGameScore = 900;
		PlayerData.SetInt("NowStage", 4);
		Assert.True(Program.Command("touch", "OpenResetButton"));
		Assert.True(Program.Command("touch", "ResetButton"));
		// The Escape key opens the exit popup, and EXITButton leaves. Calling Start.Game on the
		// same folder then reads the options back from the save.
		Assert.True(Program.Command("key", "Escape"));
		Assert.True(Program.Command("touch", "EXITButton"));

		Start.Game(prefs);
		Assert.False(Manager_PlayerPrefs.Instance.OptionSound);
		Assert.False(Manager_PlayerPrefs.Instance.OptionEffect);
		Assert.False(Manager_Sound.Instance.audioSource1.isPlaying);
		Assert.Equal("0", Start.Label("BestScoreLabel"));
		Assert.Equal(1, PlayerData.GetInt("NowStage"));
		Assert.Equal(Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_EASY, Manager_PlayerPrefs.Instance.Difficulty);
	}

	[Fact]
	public void TheChosenLanguageIsKeptAfterARestart()
	{
		string prefs = Start.NewPrefsFolder();
		Start.Game(prefs);
		Program.Command("touch", "OptionButton");
		// The second of the known languages is chosen through the LanguageSelection popup list and
		// applied at once.
		string other = Localization.knownLanguages[1];
		Assert.True(Program.Command("select", "LanguageSelection " + other));
		Assert.Equal(other, Localization.language);
		Engine.Quit();

		Start.Game(prefs);
		Assert.Equal(other, Localization.language);
		Program.Command("touch", "OptionButton");
		// After the restart the popup list must show the restored language as well as
		// Localization.
		Assert.Equal(other, GameObject.Find("LanguageSelection").GetComponent<UIPopupList>().value);
	}
}
