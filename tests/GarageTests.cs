// The garage's tank slots, customizing and equip, upgrade, sell; driven by typed commands through the scene.
using UnityEngine;
using Xunit;

public class GarageTests
{
	static void Touch(params string[] buttons) { foreach (string b in buttons) Assert.True(Program.Command("touch", b), b); }

	[Fact]
	public void ASlotIsBoughtForGoldAndTheSwipedSlotsTankIsBuilt()
	{
		Start.Game(Start.NewPrefsFolder());
		Manager_PlayerPrefs save = Manager_PlayerPrefs.Instance;
		// The fresh save's gold does not cover a slot, so slot 1 stays locked.
		Touch("GarageButton", "BuySlotButton");
		Assert.False(save.localTank[1].IsAble);

		// With 1500 gold the slot is bought and 500 is left, so it costs 1000.
		save.Gold = 1500;
		Touch("BuySlotButton");
		Assert.Equal(500, save.Gold);
		Assert.True(save.localTank[1].IsAble);
		try
		{
			// The current body object is held so the test can show that it is destroyed when the
			// tank is rebuilt.
			GameObject body = Manager_Instance.Instance.PlayerTank.GetComponentInChildren<Parts_Body>().gameObject;
			// A swipe of -300 moves the selection to slot 1, and selecting it rebuilds the player
			// tank from that slot. The destroyed old body then compares equal to null under
			// Unity's == operator.
			Assert.True(Program.Command("swipe", "-300"));
			Touch("TankSelectButton");
			Assert.Equal(1, save.NowTank);
			Assert.True(body == null && Manager_Instance.Instance.PlayerTank.GetComponentInChildren<Parts_Body>() != null);
		}
		finally { save.NowTank = 0; }
	}

	[Fact]
	public void APartIsFittedUnderItsMountKeptAfterRestartAndALockedSlotWarns()
	{
		string prefs = Start.NewPrefsFolder();
		Start.Game(prefs);
		Manager_PlayerPrefs save = Manager_PlayerPrefs.Instance;
		// The added turret part is then fitted through the list's "EquitButton 2" entry.
		save.EquititemSet("Item_Pt_Tr2002");
		Tank_Player tank = Manager_Instance.Instance.PlayerTank.GetComponent<Tank_Player>();
		GameObject old = tank.Tank_Turret1;
		Touch("GarageButton", "CustomizingButton", "CustomizingTurret1Button", "EquitButton 2");
		// Equititem is looked up by the index held in EquitTurret1. The old turret object must be
		// destroyed, and the new one must be parented under TurretPoint.
		Assert.Equal("Item_Pt_Tr2002", save.Equititem[save.NowTankInfo().EquitTurret1].name);
		Assert.True(old == null);
		Assert.Equal("TurretPoint", tank.Tank_Turret1.transform.parent.name);

		// Touching "EquitButton" in the flag list leaves the flag mount empty: EquitFlag1 becomes
		// -1 and the flag object is destroyed.
		Touch("BackCustomizingButton", "CustomizingFlag1Button", "EquitButton");
		Assert.Equal(-1, save.NowTankInfo().EquitFlag1);
		Assert.True(tank.Tank_Flag1 == null);
		// Opening the third turret mount gives warning 88 instead of a list.
		Touch("BackCustomizingButton", "CustomizingTurret3Button");
		Assert.Equal(88, UI_LabelPopup.WarningNumber);
		Touch("BackCustomizingButton", "CustomizingCommanderButton", "Skill1InfoButton");
		Assert.Equal("Shells rain on the enemy", Start.Label("SkillInfoLabel"));   // the commander's Skill_00001
		// The row that holds the info button is tracked by its x position. Opening the info must
		// slide it left within 0.2 s, and closing must bring it back to the same x within three
		// decimal places.
		Transform row = GameObject.Find("EquitInfoButton").transform.parent;
		float x = row.position.x;
		Touch("EquitInfoButton");
		Engine.Run(0.2f);
		Assert.True(row.position.x < x);   // slid onto its info
		Touch("CloseInfoButton");
		Engine.Run(0.2f);
		Assert.Equal(x, row.position.x, 3);

		int turret = save.NowTankInfo().EquitTurret1;
		// Quitting and calling Start.Game on the same folder acts as a restart, so the turret
		// choice and the empty flag must come back from the saved file.
		Engine.Quit();
		Start.Game(prefs);
		Assert.Equal(turret, Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret1);
		Assert.Equal(-1, Manager_PlayerPrefs.Instance.NowTankInfo().EquitFlag1);
	}

	[Fact]
	public void AnUpgradeCostsItsPriceRaisesTheStatAndStopsAtTheCap()
	{
		Start.Game(Start.NewPrefsFolder());
		Manager_PlayerPrefs save = Manager_PlayerPrefs.Instance;
		Tank_Player tank = Manager_Instance.Instance.PlayerTank.GetComponent<Tank_Player>();
		// With 150 gold one HP upgrade costs 100, leaving 50. It raises the equipped body's
		// HPupgrade to 2 and the tank's MaxHP.
		float hp = tank.UnitInfo.MaxHP;
		save.Gold = 150;
		Touch("GarageButton", "UpgradeSelectButton", "UpgradeButton", "UpgradeHPButton");
		Assert.Equal(50, save.Gold);
		Assert.Equal(2, save.Equititem[save.NowTankInfo().EquitBody].HPupgrade);
		Assert.True(tank.UnitInfo.MaxHP > hp);
		// A second HP upgrade gives warning 192. An armor upgrade with 50 gold gives warning 189,
		// and the gold stays at 50.
		Touch("UpgradeHPButton");
		Assert.Equal(192, UI_LabelPopup.WarningNumber);
		Touch("UpgradeArmorButton");
		Assert.Equal(189, UI_LabelPopup.WarningNumber);
		Assert.Equal(50, save.Gold);
	}

	[Fact]
	public void ASoldPartPaysItsSellMoneyAndIsGone()
	{
		Start.Game(Start.NewPrefsFolder());
		Manager_PlayerPrefs save = Manager_PlayerPrefs.Instance;
		save.EquititemSet("Item_Pt_Tr2002");
		// The count is taken before the sale. Selling needs both SellButton and FinalSellButton,
		// after which gold reads 300 and the part is gone from Equititem.
		int count = save.Equititem.Count;
		Touch("GarageButton", "CustomizingButton", "CustomizingTurret1Button", "SellButton", "FinalSellButton");
		Assert.Equal(300, save.Gold);
		Assert.Equal(count - 1, save.Equititem.Count);
		Assert.DoesNotContain(save.Equititem.Values, e => e.name == "Item_Pt_Tr2002");
		Assert.Null(GameObject.Find("SellButton"));
	}
}
