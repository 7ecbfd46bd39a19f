// The arsenal, the shop, the free gift; driven by typed commands through the scene.
using System.Linq;
using UnityEngine;
using Xunit;

public class ShopTests
{
	static void Touch(params string[] buttons) { foreach (string b in buttons) Assert.True(Program.Command("touch", b), b); }

	[Fact]
	public void AnArsenalPartIsPaidAndMadeInItsTimeOrBoughtAtOnce()
	{
		Start.Game(Start.NewPrefsFolder());
		Manager_PlayerPrefs save = Manager_PlayerPrefs.Instance;
		int parts = save.Equititem.Count;
		// With 220 gold the flag part costs 100, leaving 120. A second buy while that part is
		// being made gives warning 86, and after 10 s the finished part is in the store.
		save.Gold = 220;
		Touch("ArsenalButton", "ArsenalFlagSprite", "ArsenalBuyButton");
		Assert.Equal(120, save.Gold);
		Touch("ArsenalBuyButton");
		Assert.Equal(86, UI_LabelPopup.WarningNumber);
		Engine.Run(10f);
		Assert.Equal(parts + 1, save.Equititem.Count);

		// A buy followed by an instant finish uses all of the remaining 120 and adds the part at
		// once. With 0 gold the next buy gives warning 189.
		Touch("ArsenalBuyButton", "ArsenalInstanceButton");
		Assert.Equal(0, save.Gold);
		Assert.Equal(parts + 2, save.Equititem.Count);
		Touch("ArsenalBuyButton");
		Assert.Equal(189, UI_LabelPopup.WarningNumber);
		save.Gold = 100;
		Touch("ArsenalBuyButton");   // in the making while the store fills up
		while (!save.OverItemIndexCheck()) save.EquititemSet("Item_Pt_Fl4001");
		Touch("ArsenalBuyButton");
		Assert.Equal(87, UI_LabelPopup.WarningNumber);
		// The warning is cleared first, so the second 87 can only come from the instant-finish
		// button.
		UI_LabelPopup.WarningNumber = 0;
		Touch("ArsenalInstanceButton");
		Assert.Equal(87, UI_LabelPopup.WarningNumber);
		Engine.Run(10f);   // made, it waits for room
		// The finished part waits while ArsenalMakingFlagName stays set. Removing the last entry
		// frees room, and one step later the part fills it and the name is cleared.
		Assert.NotNull(save.ArsenalMakingFlagName);
		save.Equititem.Remove(save.Equititem.Keys.Last());
		Engine.Step();
		Assert.Equal(save.MaxitemIndex, save.Equititem.Count);
		Assert.Null(save.ArsenalMakingFlagName);
	}

	[Fact]
	public void AnItemOrCommanderIsBoughtForGoldAndTheCandidatesRerolled()
	{
		Start.Game(Start.NewPrefsFolder());
		Manager_PlayerPrefs save = Manager_PlayerPrefs.Instance;
		int commanders = save.CommanderItem.Count;
		// With 700 gold the two buys take 600 in all: three repair kits go into ItemHave and one
		// commander into CommanderItem.
		save.Gold = 700;
		Touch("ShopButton", "ItemMenuButton", "ItemBuyButton", "ItemBuyButton 4");
		Assert.Equal(100, save.Gold);
		Assert.Equal(3, save.ItemHave["Item_Repair001"]);
		Assert.Equal(commanders + 1, save.CommanderItem.Count);
		Touch("ItemInfoButton");
		Assert.Equal("Repair kit", Start.Label("ItemInfoNameLabel"));
		Assert.Equal("Repairs the tank", Start.Label("ItemInfoDescLabel"));
		// With 100 left, the fifth buy button gives warning 189 and no commander is added.
		Touch("ItemBuyButton 5");
		Assert.Equal(189, UI_LabelPopup.WarningNumber);
		Assert.Equal(commanders + 1, save.CommanderItem.Count);

		// A reroll uses the last 100, leaving 0. The shown names must equal the English table
		// names of CommandoInstance, and both sides are sorted so that display order does not
		// matter.
		Touch("CommanderMenuButton", "CommanderReflashButton");
		Assert.Equal(0, save.Gold);
		string[] listed = Object.FindObjectsOfType<UILabel>().Where(l => l.name == "CommandoNameLabel").Select(l => l.text).OrderBy(n => n).ToArray();
		Assert.Equal(save.CommandoInstance.Select(c => Manager_CSV.Instance.CSVParser_Item_TB._DataMap[c.name].Name_EN).OrderBy(n => n), listed);
		Touch("CommanderReflashButton");
		Assert.Equal(189, UI_LabelPopup.WarningNumber);

		// For the third candidate, the popup shows its table name. The skill sprite is the skill's
		// icon followed by the tier, and the info label shows the String table description keyed
		// by the skill's StringID.
		Manager_PlayerPrefs.Commander third = save.CommandoInstance[2];
		Touch("Commando3Button", "Skill1Sprite");
		Assert.Equal(Manager_CSV.Instance.CSVParser_Item_TB._DataMap[third.name].Name_EN, GameObject.Find("CommanderPopup").transform.Find("CommandoNameLabel").GetComponent<UILabel>().text);
		var skill = Manager_CSV.Instance.CSVParser_Skill_TB._DataMap[third.Skill1];
		Assert.Equal(skill.Icon + third.Skill1Tier, GameObject.Find("Skill1Sprite").GetComponent<UISprite>().spriteName);
		Assert.Equal(Manager_CSV.Instance.CSVParser_String_TB._DataMap[skill.StringID].Desc_EN, Start.Label("CommandoSkillInfoLabel"));
	}

	[Fact]
	public void TheFreeGiftPaysOnceAndItsTimerCountsDown()
	{
		Start.Game(Start.NewPrefsFolder());
		Manager_PlayerPrefs save = Manager_PlayerPrefs.Instance;
		// The gift amount must be positive. Touching the gift pays exactly that amount, and after
		// 3 s the timer has fallen but not ended while the label counts down.
		int gift = save.NextFreeGiftRate;
		Assert.True(gift > 0);
		Touch("FreeGiftButton");
		float timer = save.FreeGiftTime;
		Engine.Run(3f);
		Assert.Equal(gift, save.Gold);
		Assert.True(save.FreeGiftTime < timer && save.FreeGiftTime > 0);
		Assert.StartsWith("FREE GIFT IN", Start.Label("FreeGiftTimeLable"));
		Touch("EarntCoinButton");
		Assert.Equal(197, UI_LabelPopup.WarningNumber);
	}
}
