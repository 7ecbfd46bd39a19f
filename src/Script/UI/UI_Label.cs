/*
 * Fills NGUI text labels with game data, picking what to show by comparing the host GameObject's
 * name against a long list of fixed names, so one component class serves many differently named
 * labels. Names handled in OnEnable get their text once each time the object is enabled, which
 * suits table captions, loadout names and fixed costs. Names handled in Update are rewritten every
 * frame for live values such as currency, health, upgrade stats and timers. Most values come from
 * chained lookups: an index into the player's item lists gives an item name, that name keys the
 * item table, and the item row's ItemType_Variable1 keys a body, turret, flag or commander table.
 * The static Reflash flag is a one-frame signal: ItemExtraLabel refreshes only on frames where it
 * is true, and LateUpdate clears it.
 */
using UnityEngine;
using System;

/// <summary>
/// Every branch below is chosen by an exact, case-sensitive comparison with gameObject.name, so
/// renaming a label object in the scene silently stops its updates, and spellings such as Lable,
/// Defance, Comaando and Prorog must match the object names exactly as they stand. A name matched
/// by no branch keeps whatever text the label already had, and a branch that reaches no assignment,
/// such as an unmatched switch value, also leaves the previous text in place.
/// </summary>
public class UI_Label : MonoBehaviour {

	/// <summary>
	/// The NGUI label this component writes to, fetched once in Awake from the same GameObject;
	/// every branch assumes it is present.
	/// </summary>
	UILabel uilabel;
	/// <summary>
	/// Digit prefix placed between an upgrade table key stem and the current upgrade level, so the
	/// level ends up zero-padded inside the key. Being a field rather than a local, it keeps its
	/// last value across frames and across every branch that writes it, which matters when a level
	/// of 10000 or more falls through all the ifs without assigning it.
	/// </summary>
	string FrontZero;
	/// <summary>
	/// Same role as FrontZero but for the next upgrade level, used by the Plus labels; it has to be
	/// separate because the padding changes when the level crosses a power of ten, e.g. level 9
	/// needs prefix 1000 while level 10 needs 100.
	/// </summary>
	string FrontZero2;
	/// <summary>
	/// One-frame refresh signal shared by every UI_Label. ItemExtraLabel only rewrites its text in
	/// an Update where this is true, and each instance's LateUpdate resets it, so setting it to
	/// true triggers a single refresh of all such labels in that frame.
	/// </summary>
	public static bool Reflash;
	/// <summary>
	/// Shared by all instances: the first UI_Label to wake looks it up on its hierarchy root, and
	/// later instances reuse it rather than searching again.
	/// </summary>
	public static Manager_NGUI manager_ngui = null;

	/// <summary>
	/// Runs before OnEnable for the same component, which is why the label reference is cached
	/// here: the first text assignment in OnEnable depends on it.
	/// </summary>
	void Awake()
	{
		if(manager_ngui == null)
		{
			// Unity's overloaded equality makes a destroyed component compare equal to null, so
			// after the object that supplied it is destroyed, the next waking label fetches a
			// fresh one from its own root. If the root has no Manager_NGUI the field stays null
			// and the lookup is tried again on the next Awake.
			manager_ngui = transform.root.GetComponent<Manager_NGUI>();
		}

		// Assumes a UILabel on the same GameObject; without one, the first text assignment in
		// OnEnable or Update throws.
		uilabel = GetComponent<UILabel>();
	}
	
	/// <summary>
	/// Sets text that only needs computing once per activation: captions from the string table,
	/// loadout names and fixed costs. Because it runs only when the object becomes enabled, these
	/// labels do not follow later changes to the loadout or selection until the object is disabled
	/// and enabled again.
	/// </summary>
	void OnEnable () {

		if(gameObject.name == "GarageNameLabel")
		{
			// Three-step lookup used by the Garage loadout labels: the tank's EquitBody is an
			// index into the player's Equititem list, that entry's name keys the item table, and
			// the item row's ItemType_Variable1 keys the body table whose Name_EN is shown. The
			// body slot has no empty-slot check, unlike the turret, flag and commander slots
			// below.
			uilabel.text = Manager_CSV.Instance.CSVParser_Body_TB._DataMap[Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitBody].name].ItemType_Variable1].Name_EN;
		}
		else if(gameObject.name == "GarageTierLabel")
		{
			// Same chain as the name label, shown with a Tier_ prefix; e.g. a body row with Tier 3
			// gives Tier_3.
			uilabel.text = "Tier_" + Manager_CSV.Instance.CSVParser_Body_TB._DataMap[Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitBody].name].ItemType_Variable1].Tier;
		}
		else if(gameObject.name == "GarageInfoLabel")
		{
			// The item row's StringID, turned into text, keys the string table, and its Desc_EN is
			// shown rather than Name_EN.
			uilabel.text = Manager_CSV.Instance.CSVParser_String_TB._DataMap[Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitBody].name].StringID.ToString()].Desc_EN;
		}
		else if(gameObject.name == "GarageTurret1Label")
		{
			// An equip index of -1 marks an empty slot; the label then shows a dash instead of
			// running the lookup chain, which would otherwise index Equititem with -1.
			if(Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret1 != -1)
			{
				// Turret slots follow the body chain but end in the turret table; slots two to
				// five below repeat this with their own EquitTurret index.
				uilabel.text = Manager_CSV.Instance.CSVParser_Turret_TB._DataMap[Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret1].name].ItemType_Variable1].Name_EN;
			}
			else
			{
				uilabel.text = "-";
			}
		}
		else if(gameObject.name == "GarageTurret2Label")
		{
			if(Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret2 != -1)
			{
				uilabel.text = Manager_CSV.Instance.CSVParser_Turret_TB._DataMap[Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret2].name].ItemType_Variable1].Name_EN;
			}
			else
			{
				uilabel.text = "-";
			}
		}
		else if(gameObject.name == "GarageTurret3Label")
		{
			if(Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret3 != -1)
			{
				uilabel.text = Manager_CSV.Instance.CSVParser_Turret_TB._DataMap[Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret3].name].ItemType_Variable1].Name_EN;
			}
			else
			{
				uilabel.text = "-";
			}
		}
		else if(gameObject.name == "GarageTurret4Label")
		{
			if(Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret4 != -1)
			{
				uilabel.text = Manager_CSV.Instance.CSVParser_Turret_TB._DataMap[Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret4].name].ItemType_Variable1].Name_EN;
			}
			else
			{
				uilabel.text = "-";
			}
		}
		else if(gameObject.name == "GarageTurret5Label")
		{
			if(Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret5 != -1)
			{
				uilabel.text = Manager_CSV.Instance.CSVParser_Turret_TB._DataMap[Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret5].name].ItemType_Variable1].Name_EN;
			}
			else
			{
				uilabel.text = "-";
			}
		}
		else if(gameObject.name == "GarageFlag1Label")
		{
			// Flag slots use the same -1 check and chain, ending in the flag table.
			if(Manager_PlayerPrefs.Instance.NowTankInfo().EquitFlag1 != -1)
			{
				uilabel.text = Manager_CSV.Instance.CSVParser_Flag_TB._DataMap[Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitFlag1].name].ItemType_Variable1].Name_EN;
			}
			else
			{
				uilabel.text = "-";
			}
		}
		else if(gameObject.name == "GarageFlag2Label")
		{
			if(Manager_PlayerPrefs.Instance.NowTankInfo().EquitFlag2 != -1)
			{
				uilabel.text = Manager_CSV.Instance.CSVParser_Flag_TB._DataMap[Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitFlag2].name].ItemType_Variable1].Name_EN;
			}
			else
			{
				uilabel.text = "-";
			}
		}
		else if(gameObject.name == "GarageFlag3Label")
		{
			if(Manager_PlayerPrefs.Instance.NowTankInfo().EquitFlag3 != -1)
			{
				uilabel.text = Manager_CSV.Instance.CSVParser_Flag_TB._DataMap[Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitFlag3].name].ItemType_Variable1].Name_EN;
			}
			else
			{
				uilabel.text = "-";
			}
		}
		else if(gameObject.name == "GarageCommanderLabel")
		{
			if(Manager_PlayerPrefs.Instance.NowTankInfo().EquitCommander != -1)
			{
				// The commander slot differs from the others: its index points into CommanderItem,
				// not Equititem, and the final table is the Cd table.
				uilabel.text = Manager_CSV.Instance.CSVParser_Cd_TB._DataMap[Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.CommanderItem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitCommander].name].ItemType_Variable1].Name_EN;
			}
			else
			{
				uilabel.text = "-";
			}
		}
		else if(gameObject.name == "GarageProrogNameLabel")
		{
			// Fixed string table rows: each ...NameLabel shows the row's Name_EN and the matching
			// plain label shows Desc_EN of the same key, here for the garage and below for the
			// arsenal, shop and parts-buy panels.
			uilabel.text = Manager_CSV.Instance.CSVParser_String_TB._DataMap["193"].Name_EN;
		}
		else if(gameObject.name == "GarageProrogLabel")
		{
			uilabel.text = Manager_CSV.Instance.CSVParser_String_TB._DataMap["193"].Desc_EN;
		}
		else if(gameObject.name == "ArsenalInstanceCostLabel")	
		{
			// Shows the instant-buy price of whatever is being built in the arsenal, choosing
			// which stored item name to look up from the arsenal view currently open. A view value
			// outside these four cases sets nothing.
			switch(Manager_NGUI.NowArsenalParamater)
			{
			case Manager_NGUI.ARSENAL_INDEX.ARSENAL_INDEX_BODY:
				uilabel.text = Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.ArsenalMakingBodyName].Buy_Instant.ToString();
				break;
			case Manager_NGUI.ARSENAL_INDEX.ARSENAL_INDEX_TURRET:
				uilabel.text = Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.ArsenalMakingTurretName].Buy_Instant.ToString();
				break;
			case Manager_NGUI.ARSENAL_INDEX.ARSENAL_INDEX_GUN:
				uilabel.text = Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.ArsenalMakingMachineGunName].Buy_Instant.ToString();
				break;
			case Manager_NGUI.ARSENAL_INDEX.ARSENAL_INDEX_FLAG:
				uilabel.text = Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.ArsenalMakingFlagName].Buy_Instant.ToString();
				break;
				 
			}
		}
		else if(gameObject.name == "ArsenalProrogNameLabel")
		{
			uilabel.text = Manager_CSV.Instance.CSVParser_String_TB._DataMap["194"].Name_EN;
		}
		else if(gameObject.name == "ArsenalProrogLabel")
		{
			uilabel.text = Manager_CSV.Instance.CSVParser_String_TB._DataMap["194"].Desc_EN;
		}
		else if(gameObject.name == "FinalSellLabel")
		{
			// Caption for the final confirm button: the commander view shows DISMISS, every other
			// garage view shows SELL.
			if(Manager_NGUI.NowGarageParamater == Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_COMMANDO)
			{
				uilabel.text = "DISMISS";
			}
			else
			{
				uilabel.text = "SELL";
			}
		}
		else if(gameObject.name == "PartTitleLabel")
		{
			// The map key is built by plain concatenation with no padding: StageIndex 3 gives
			// Map_003001 and StageIndex 12 gives Map_0012001. The map row's StringID keys the
			// string table; the title label shows Desc_EN and the count label below shows Name_EN
			// of the same row.
			uilabel.text = Manager_CSV.Instance.CSVParser_String_TB._DataMap[Manager_CSV.Instance.CSVParser_Map_TB._DataMap["Map_00" + SpawnInfo.StageIndex + "001"].StringID].Desc_EN;
		}
		else if(gameObject.name == "PartCountLabel")
		{
			uilabel.text = Manager_CSV.Instance.CSVParser_String_TB._DataMap[Manager_CSV.Instance.CSVParser_Map_TB._DataMap["Map_00" + SpawnInfo.StageIndex + "001"].StringID].Name_EN;
		}
		else if(gameObject.name == "ContinueCoinLabel")
		{
			// Continue cost doubles with each continue, 100 × 2^(ContinueCount − 1), so counts 1,
			// 2 and 3 give 100, 200 and 400. Count 1 is handled separately though the formula
			// gives the same 100; a count of 0 would reach the formula and give 50.
			if(Manager_Instance.Instance.ContinueCount == 1)
			{
				uilabel.text = (100).ToString();
			}
			else
			{
				// Math.Pow returns a double; a whole-valued double such as 400.0 prints as 400
				// with no decimal part.
				uilabel.text = (100 * System.Math.Pow(2,Manager_Instance.Instance.ContinueCount -1)).ToString();
			}
		}
		else if(gameObject.name == "ShopProrogNameLabel")
		{
			uilabel.text = Manager_CSV.Instance.CSVParser_String_TB._DataMap["195"].Name_EN;
		}
		else if(gameObject.name == "ShopProrogLabel")
		{
			uilabel.text = Manager_CSV.Instance.CSVParser_String_TB._DataMap["195"].Desc_EN;
		}
		else if(gameObject.name == "BuyPartsNameLabel")
		{
			uilabel.text = Manager_CSV.Instance.CSVParser_String_TB._DataMap["196"].Name_EN;
		}
		else if(gameObject.name == "BuyPartsLabel")
		{
			uilabel.text = Manager_CSV.Instance.CSVParser_String_TB._DataMap["196"].Desc_EN;
		}
		else if(gameObject.name == "LevelUpAbleLabel")
		{
			// This label and those below read fixed string table rows by key, and several share a
			// row: HelpLabel and String35Label both show row 35, CreateLabel and CreditLabel row
			// 34, EXITLable and QuitLable row 216.
			uilabel.text = Manager_CSV.Instance.CSVParser_String_TB._DataMap["89"].Name_EN;
		}
		else if(gameObject.name == "ReflashCostLabel")
		{
			// Price labels read Buy_Money from fixed item rows and show it as a plain number.
			uilabel.text = Manager_CSV.Instance.CSVParser_Item_TB._DataMap["Item_Cd201"].Buy_Money.ToString();
		}
		else if(gameObject.name == "ComaandoCostLabel")
		{
			uilabel.text = Manager_CSV.Instance.CSVParser_Item_TB._DataMap["Item_Cd202"].Buy_Money.ToString();
		}
		else if(gameObject.name == "CreateLabel")
		{
			uilabel.text = Manager_CSV.Instance.CSVParser_String_TB._DataMap["34"].Name_EN;
		}
		else if(gameObject.name == "HelpLabel")
		{
			uilabel.text = Manager_CSV.Instance.CSVParser_String_TB._DataMap["35"].Name_EN;
		}
		else if(gameObject.name == "AirforcePrologLable")
		{
			uilabel.text = Manager_CSV.Instance.CSVParser_String_TB._DataMap["204"].Name_EN;
		}
		else if(gameObject.name == "ResetLable")
		{
			uilabel.text = Manager_CSV.Instance.CSVParser_String_TB._DataMap["214"].Name_EN;
		}
		else if(gameObject.name == "EXITLable")
		{
			uilabel.text = Manager_CSV.Instance.CSVParser_String_TB._DataMap["216"].Name_EN;
		}
		else if(gameObject.name == "QuitLable")
		{
			uilabel.text = Manager_CSV.Instance.CSVParser_String_TB._DataMap["216"].Name_EN;
		}
		else if(gameObject.name == "BossPrologLable")
		{
			uilabel.text = Manager_CSV.Instance.CSVParser_String_TB._DataMap["213"].Name_EN;
		}
		else if(gameObject.name == "MinePrologLable")
		{
			uilabel.text = Manager_CSV.Instance.CSVParser_String_TB._DataMap["202"].Name_EN;
		}
		else if(gameObject.name == "ParaPrologLable")
		{
			uilabel.text = Manager_CSV.Instance.CSVParser_String_TB._DataMap["203"].Name_EN;
		}
		else if(gameObject.name == "TargettingPrologLable")
		{
			uilabel.text = Manager_CSV.Instance.CSVParser_String_TB._DataMap["205"].Name_EN;
		}
		else if(gameObject.name == "WirePrologLable")
		{
			uilabel.text = Manager_CSV.Instance.CSVParser_String_TB._DataMap["210"].Name_EN;
		}
		else if(gameObject.name == "String35Label")
		{
			uilabel.text = Manager_CSV.Instance.CSVParser_String_TB._DataMap["35"].Name_EN;
		}
		else if(gameObject.name == "String57Label")
		{
			uilabel.text = Manager_CSV.Instance.CSVParser_String_TB._DataMap["57"].Name_EN;
		}
		else if(gameObject.name == "String66Label")
		{
			uilabel.text = Manager_CSV.Instance.CSVParser_String_TB._DataMap["66"].Name_EN;
		}
		else if(gameObject.name == "String67Label")
		{
			uilabel.text = Manager_CSV.Instance.CSVParser_String_TB._DataMap["67"].Name_EN;
		}
		else if(gameObject.name == "String72Label")
		{
			uilabel.text = Manager_CSV.Instance.CSVParser_String_TB._DataMap["72"].Name_EN;
		}
		else if(gameObject.name == "String77Label")
		{
			uilabel.text = Manager_CSV.Instance.CSVParser_String_TB._DataMap["77"].Name_EN;
		}
		else if(gameObject.name == "String78Label")
		{
			uilabel.text = Manager_CSV.Instance.CSVParser_String_TB._DataMap["78"].Name_EN;
		}
		else if(gameObject.name == "String80Label")
		{
			uilabel.text = Manager_CSV.Instance.CSVParser_String_TB._DataMap["80"].Name_EN;
		}
		else if(gameObject.name == "String199Label")
		{
			uilabel.text = Manager_CSV.Instance.CSVParser_String_TB._DataMap["199"].Name_EN;
		}
		else if(gameObject.name == "CreditLabel")
		{
			uilabel.text = Manager_CSV.Instance.CSVParser_String_TB._DataMap["34"].Name_EN;
		}
		else if(gameObject.name == "SellNameNameLabel")
		{
			if(Manager_NGUI.NowGarageParamater == Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_COMMANDO)
			{
				// In the commander view the selected index points into CommanderItem, otherwise
				// into Equititem, and the item row's Name_EN is shown. Both lists share the one
				// static SelectItemIndex, so it must refer to the list that matches the current
				// garage view, or the lookup reads the wrong entry or runs out of range.
				uilabel.text = Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.CommanderItem[Manager_PlayerPrefs.SelectItemIndex].name].Name_EN.ToString();
			}
			else
			{
				uilabel.text = Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].name].Name_EN.ToString();
			}
		}
		else if(gameObject.name == "prologue1Lable")
		{
			uilabel.text = Manager_CSV.Instance.CSVParser_String_TB._DataMap["200"].Name_EN;
		}
		else if(gameObject.name == "prologue2Lable")
		{
			uilabel.text = Manager_CSV.Instance.CSVParser_String_TB._DataMap["201"].Name_EN;
		}

	}
	/// <summary>
	/// Per-frame values: each frame the name is compared against the branches in order and the
	/// matching one rewrites the text, so these labels keep up with current player, battle and
	/// selection state.
	/// </summary>
	void Update () {
		if(gameObject.name == "LevelLabel")
		{
			// Live player level from the saved player data.
			uilabel.text = Manager_PlayerPrefs.Instance.UserLevel.ToString();
		}
		else if(gameObject.name == "DefanceLabel")
		{
			// Current defence is formatted with "0", rounding to a whole number (37.6 shows 38),
			// while the maximum is printed as stored, giving text like 38 / 50.
			uilabel.text = Manager_Instance.Instance.PlayerTank.GetComponent<Unit>().UnitInfo.NowDefance.ToString("0") + " / " +  Manager_Instance.Instance.PlayerTank.GetComponent<Unit>().UnitInfo.Defance.ToString();
		}
		else if(gameObject.name == "SellCostLabel")
		{
			// Sell price for the selected item, refreshed every frame so it follows changes to the
			// selection; as with the sell name, the commander view reads CommanderItem and other
			// views Equititem.
			if(Manager_NGUI.NowGarageParamater == Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_COMMANDO)
			{
				uilabel.text = Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.CommanderItem[Manager_PlayerPrefs.SelectItemIndex].name].Sell_Money.ToString();
			}
			else
			{
				uilabel.text = Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].name].Sell_Money.ToString();
			}
		}
		else if(gameObject.name == "BossNameLable")
		{
			// With no boss recorded the name label keeps its last text, while the HP and defence
			// labels below fall back to 0.
			if(SpawnInfo.Bossinfo != null)
			{
				uilabel.text = SpawnInfo.Bossinfo.UnitInfo.Name_En;
			}
		}
		else if(gameObject.name == "BossHPLable")
		{
			if(SpawnInfo.Bossinfo != null)
			{
				// Current HP is rounded to a whole number with "0" and paired with MaxHP, e.g.
				// 1234.7 of 5000 shows 1235 / 5000.
				uilabel.text = SpawnInfo.Bossinfo.UnitInfo.HP.ToString("0") + " / " + SpawnInfo.Bossinfo.UnitInfo.MaxHP;
			}
			else
			{
				uilabel.text = "0";
			}
		}
		else if(gameObject.name == "BossDefanceLable")
		{
			if(SpawnInfo.Bossinfo != null)
			{
				uilabel.text = SpawnInfo.Bossinfo.UnitInfo.NowDefance.ToString("0") + " / " + SpawnInfo.Bossinfo.UnitInfo.Defance;
			}
			else
			{
				uilabel.text = "0";
			}
		}
		else if(gameObject.name == "CustomizingDamageLabel")
		{
			// All four of these labels show the same GameScore value.
			uilabel.text = Manager_Instance.Instance.GameScore.ToString();
		}
		else if(gameObject.name == "CustomizingRangeLabel")
		{
			uilabel.text = Manager_Instance.Instance.GameScore.ToString();
		}
		else if(gameObject.name == "CustomizingTankLabel")
		{
			uilabel.text = Manager_Instance.Instance.GameScore.ToString();
		}
		else if(gameObject.name == "ScoreLabel")
		{
			uilabel.text = Manager_Instance.Instance.GameScore.ToString();
		}
		else if(gameObject.name == "Equit1Label")
		{
			// Captions for the first stat row of the garage item panel, picked by the slot type
			// the garage is showing; views outside the listed cases keep the previous caption.
			// Each EquitN caption label has an EquitNRange counterpart below that fills in the
			// value.
			switch(Manager_NGUI.NowGarageParamater)
			{
				case Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_BODY:
					uilabel.text = "TIER";
					break;
				case Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_TURRET1:
				case Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_TURRET2:
				case Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_TURRET3:
				case Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_TURRET4:
				case Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_TURRET5:
					uilabel.text = "TARGET";
					break;
				case Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_MG1:
				case Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_MG2:
				case Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_MG3:
				uilabel.text = "TARGET";
					break;
				case Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_FLAG1:
				case Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_FLAG2:
				case Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_FLAG3:
				uilabel.text = "TIER";
					break;
				default:
					break;
			}
		}
		else if(gameObject.name == "Equit1RangeLabel")
		{
			switch(Manager_NGUI.NowGarageParamater)
			{
				case Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_BODY:
				// Reads the item shown in the panel from a UI_ItemInfo two levels up the
				// hierarchy, so this label must sit exactly at grandchild depth of that component.
				// Body tier is prefixed with TIRE and no separator, e.g. tier 2 gives TIRE2.
				uilabel.text = "TIRE" + Manager_CSV.Instance.CSVParser_Body_TB._DataMap[transform.parent.parent.GetComponent<UI_ItemInfo>().ItemInfo.ItemType_Variable1].Tier;
					break;
				case Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_TURRET1:
				case Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_TURRET2:
				case Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_TURRET3:
				case Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_TURRET4:
				case Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_TURRET5:
					// Targets come from the turret type string: anti-air shows AIR, rocket shows
					// ANY, and any other type shows LAND. The turret row is looked up again for
					// each comparison.
					if(Manager_CSV.Instance.CSVParser_Turret_TB._DataMap[transform.parent.parent.GetComponent<UI_ItemInfo>().ItemInfo.ItemType_Variable1].TurretType == "TrType_AntiAir")
					{
						uilabel.text = "AIR";
					}
					else if(Manager_CSV.Instance.CSVParser_Turret_TB._DataMap[transform.parent.parent.GetComponent<UI_ItemInfo>().ItemInfo.ItemType_Variable1].TurretType == "TrType_Rocket")
					{
						uilabel.text = "ANY";
					}
					else{
						uilabel.text = "LAND";
					}
					break;
				case Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_MG1:
				case Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_MG2:
				case Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_MG3:
					uilabel.text = "LAND";
					break;
				case Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_FLAG1:
				case Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_FLAG2:
				case Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_FLAG3:
					// Flag tier is shown as a bare number.
					uilabel.text = Manager_CSV.Instance.CSVParser_Flag_TB._DataMap[transform.parent.parent.GetComponent<UI_ItemInfo>().ItemInfo.ItemType_Variable1].Tier.ToString();
					break;
				default:
					break;
			}
		}
		else if(gameObject.name == "Equit2Label")
		{
			// Second stat row captions; flags have no second stat, so their caption is cleared.
			switch(Manager_NGUI.NowGarageParamater)
			{
				case Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_BODY:
					uilabel.text = "HP";
					break;
				case Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_TURRET1:
				case Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_TURRET2:
				case Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_TURRET3:
				case Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_TURRET4:
				case Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_TURRET5:
					uilabel.text = "TYPE";
					break;
				case Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_MG1:
				case Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_MG2:
				case Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_MG3:
					uilabel.text = "DAMAGE";
					break;
				case Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_FLAG1:
				case Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_FLAG2:
				case Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_FLAG3:
					uilabel.text = "";
					break;
				default:
					break;
			}
		}
		else if(gameObject.name == "Equit2RangeLabel")
		{
			switch(Manager_NGUI.NowGarageParamater)
			{
				case Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_BODY:
				// Upgrade levels are read from Equititem through a UI_EquipInfo on the
				// grandparent, a different component from the UI_ItemInfo used for the turret
				// type. The prefix pads the level to four digits behind a leading 2: level 7 gives
				// Item_Up_By_H20007, level 42 gives Item_Up_By_H20042, level 1234 gives
				// Item_Up_By_H21234.
				if(Manager_PlayerPrefs.Instance.Equititem[transform.parent.parent.GetComponent<UI_EquipInfo>().ItemInfoindex].HPupgrade < 10)
				{
					FrontZero = "2000";
				}
				else if(Manager_PlayerPrefs.Instance.Equititem[transform.parent.parent.GetComponent<UI_EquipInfo>().ItemInfoindex].HPupgrade < 100)
				{
					FrontZero = "200";
				}
				else if(Manager_PlayerPrefs.Instance.Equititem[transform.parent.parent.GetComponent<UI_EquipInfo>().ItemInfoindex].HPupgrade < 1000)
				{
					FrontZero = "20";
				}
				else if(Manager_PlayerPrefs.Instance.Equititem[transform.parent.parent.GetComponent<UI_EquipInfo>().ItemInfoindex].HPupgrade < 10000)
				{
					FrontZero = "2";
				}
				else
				{
					
				}
					// Displayed HP is base HP plus base HP × bonus × 0.01, the bonus being the
					// upgrade row's ItemType_Variable1 converted to an integer, so it acts as a
					// percentage. Example: base 500 with bonus 20 gives 500 + 500 × 20 × 0.01 =
					// 600. The result is a float printed with default formatting, so a fractional
					// result shows decimals.
					uilabel.text = (Manager_CSV.Instance.CSVParser_Body_TB._DataMap[Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.Equititem[transform.parent.parent.GetComponent<UI_EquipInfo>().ItemInfoindex].name].ItemType_Variable1].HP +  Manager_CSV.Instance.CSVParser_Body_TB._DataMap[Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.Equititem[transform.parent.parent.GetComponent<UI_EquipInfo>().ItemInfoindex].name].ItemType_Variable1].HP * Convert.ToInt32(Manager_CSV.Instance.CSVParser_Item_TB._DataMap["Item_Up_By_H"+FrontZero+ Manager_PlayerPrefs.Instance.Equititem[transform.parent.parent.GetComponent<UI_EquipInfo>().ItemInfoindex].HPupgrade].ItemType_Variable1) * 0.01f).ToString();
					break;
				case Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_TURRET1:
					// Maps the turret type string to a display name; a type not listed leaves the
					// label unchanged from the previous frame. The TURRET2 to TURRET5 case below
					// repeats this mapping exactly.
					if(Manager_CSV.Instance.CSVParser_Turret_TB._DataMap[transform.parent.parent.GetComponent<UI_ItemInfo>().ItemInfo.ItemType_Variable1].TurretType == "TrType_Cannon")
					{
						uilabel.text = "CANNON";
					}
					else if(Manager_CSV.Instance.CSVParser_Turret_TB._DataMap[transform.parent.parent.GetComponent<UI_ItemInfo>().ItemInfo.ItemType_Variable1].TurretType == "TrType_AntiAir")
					{
						uilabel.text = "ANTIAIR";
					}
					else if(Manager_CSV.Instance.CSVParser_Turret_TB._DataMap[transform.parent.parent.GetComponent<UI_ItemInfo>().ItemInfo.ItemType_Variable1].TurretType == "TrType_MCannon")
					{
						uilabel.text = "MULTICANNON";
					}
					else if(Manager_CSV.Instance.CSVParser_Turret_TB._DataMap[transform.parent.parent.GetComponent<UI_ItemInfo>().ItemInfo.ItemType_Variable1].TurretType == "TrType_Fire")
					{
						uilabel.text = "FIRE";
					}
					else if(Manager_CSV.Instance.CSVParser_Turret_TB._DataMap[transform.parent.parent.GetComponent<UI_ItemInfo>().ItemInfo.ItemType_Variable1].TurretType == "TrType_Rocket")
					{
						uilabel.text = "ROKET";
					}
					else if(Manager_CSV.Instance.CSVParser_Turret_TB._DataMap[transform.parent.parent.GetComponent<UI_ItemInfo>().ItemInfo.ItemType_Variable1].TurretType == "TrType_MLauncher")
					{
						uilabel.text = "MULTILAUNCHER";
					}
					break;
				case Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_TURRET2:
				case Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_TURRET3:
				case Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_TURRET4:
				case Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_TURRET5:
					if(Manager_CSV.Instance.CSVParser_Turret_TB._DataMap[transform.parent.parent.GetComponent<UI_ItemInfo>().ItemInfo.ItemType_Variable1].TurretType == "TrType_Cannon")
					{
						uilabel.text = "CANNON";
					}
					else if(Manager_CSV.Instance.CSVParser_Turret_TB._DataMap[transform.parent.parent.GetComponent<UI_ItemInfo>().ItemInfo.ItemType_Variable1].TurretType == "TrType_AntiAir")
					{
						uilabel.text = "ANTIAIR";
					}
					else if(Manager_CSV.Instance.CSVParser_Turret_TB._DataMap[transform.parent.parent.GetComponent<UI_ItemInfo>().ItemInfo.ItemType_Variable1].TurretType == "TrType_MCannon")
					{
						uilabel.text = "MULTICANNON";
					}
					else if(Manager_CSV.Instance.CSVParser_Turret_TB._DataMap[transform.parent.parent.GetComponent<UI_ItemInfo>().ItemInfo.ItemType_Variable1].TurretType == "TrType_Fire")
					{
						uilabel.text = "FIRE";
					}
					else if(Manager_CSV.Instance.CSVParser_Turret_TB._DataMap[transform.parent.parent.GetComponent<UI_ItemInfo>().ItemInfo.ItemType_Variable1].TurretType == "TrType_Rocket")
					{
						uilabel.text = "ROKET";
					}
					else if(Manager_CSV.Instance.CSVParser_Turret_TB._DataMap[transform.parent.parent.GetComponent<UI_ItemInfo>().ItemInfo.ItemType_Variable1].TurretType == "TrType_MLauncher")
					{
						uilabel.text = "MULTILAUNCHER";
					}
					break;
				case Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_MG1:
				case Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_MG2:
				case Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_MG3:
				if(Manager_PlayerPrefs.Instance.Equititem[transform.parent.parent.GetComponent<UI_EquipInfo>().ItemInfoindex].Damageupgrade < 10)
				{
					FrontZero = "6000";
				}
				else if(Manager_PlayerPrefs.Instance.Equititem[transform.parent.parent.GetComponent<UI_EquipInfo>().ItemInfoindex].Damageupgrade < 100)
				{
					FrontZero = "600";
				}
				else if(Manager_PlayerPrefs.Instance.Equititem[transform.parent.parent.GetComponent<UI_EquipInfo>().ItemInfoindex].Damageupgrade < 1000)
				{
					FrontZero = "60";
				}
				else if(Manager_PlayerPrefs.Instance.Equititem[transform.parent.parent.GetComponent<UI_EquipInfo>().ItemInfoindex].Damageupgrade < 10000)
				{
					FrontZero = "6";
				}
				else
				{
					
				}
					break;
				case Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_FLAG1:
				case Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_FLAG2:
				case Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_FLAG3:

					break;
				default:
				break;
			}
		}
		else if(gameObject.name == "Equit3Label")
		{
			// Third stat row captions: ARMOR for bodies, DAMAGE for turrets, RANGE for machine
			// guns, blank for flags.
			switch(Manager_NGUI.NowGarageParamater)
			{
				case Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_BODY:
					uilabel.text = "ARMOR";
					break;
				case Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_TURRET1:
				case Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_TURRET2:
				case Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_TURRET3:
				case Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_TURRET4:
				case Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_TURRET5:
					uilabel.text = "DAMAGE";
					break;
				case Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_MG1:
				case Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_MG2:
				case Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_MG3:
					uilabel.text = "RANGE";
					break;
				case Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_FLAG1:
				case Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_FLAG2:
				case Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_FLAG3:
					uilabel.text = "";
					break;
				default:
					break;
			}
		}
		else if(gameObject.name == "Equit3RangeLabel")
		{
			switch(Manager_NGUI.NowGarageParamater)
			{
				case Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_BODY:
				// Armor upgrades use leading digit 1, so level 3 gives key Item_Up_By_D10003.
				if(Manager_PlayerPrefs.Instance.Equititem[transform.parent.parent.GetComponent<UI_EquipInfo>().ItemInfoindex].Armorupgrade < 10)
				{
					FrontZero = "1000";
				}
				else if(Manager_PlayerPrefs.Instance.Equititem[transform.parent.parent.GetComponent<UI_EquipInfo>().ItemInfoindex].Armorupgrade < 100)
				{
					FrontZero = "100";
				}
				else if(Manager_PlayerPrefs.Instance.Equititem[transform.parent.parent.GetComponent<UI_EquipInfo>().ItemInfoindex].Armorupgrade < 1000)
				{
					FrontZero = "10";
				}
				else if(Manager_PlayerPrefs.Instance.Equititem[transform.parent.parent.GetComponent<UI_EquipInfo>().ItemInfoindex].Armorupgrade < 10000)
				{
					FrontZero = "1";
				}
				else
				{
					
				}
					// Same formula as HP: base Defense plus base Defense × bonus × 0.01, e.g. base
					// 80 with bonus 25 gives 100.
					uilabel.text = (Manager_CSV.Instance.CSVParser_Body_TB._DataMap[Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.Equititem[transform.parent.parent.GetComponent<UI_EquipInfo>().ItemInfoindex].name].ItemType_Variable1].Defense +  Manager_CSV.Instance.CSVParser_Body_TB._DataMap[Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.Equititem[transform.parent.parent.GetComponent<UI_EquipInfo>().ItemInfoindex].name].ItemType_Variable1].Defense * Convert.ToInt32(Manager_CSV.Instance.CSVParser_Item_TB._DataMap["Item_Up_By_D" + FrontZero+ Manager_PlayerPrefs.Instance.Equititem[transform.parent.parent.GetComponent<UI_EquipInfo>().ItemInfoindex].Armorupgrade].ItemType_Variable1) * 0.01f).ToString();
					break;
				case Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_TURRET1:
				case Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_TURRET2:
				case Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_TURRET3:
				case Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_TURRET4:
				case Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_TURRET5:
					// Turret damage upgrades use leading digit 3 and the Item_Up_Tr_D key stem.
					if(Manager_PlayerPrefs.Instance.Equititem[transform.parent.parent.GetComponent<UI_EquipInfo>().ItemInfoindex].Damageupgrade < 10)
					{
						FrontZero = "3000";
					}
					else if(Manager_PlayerPrefs.Instance.Equititem[transform.parent.parent.GetComponent<UI_EquipInfo>().ItemInfoindex].Damageupgrade < 100)
					{
						FrontZero = "300";
					}
					else if(Manager_PlayerPrefs.Instance.Equititem[transform.parent.parent.GetComponent<UI_EquipInfo>().ItemInfoindex].Damageupgrade < 1000)
					{
						FrontZero = "30";
					}
					else if(Manager_PlayerPrefs.Instance.Equititem[transform.parent.parent.GetComponent<UI_EquipInfo>().ItemInfoindex].Damageupgrade < 10000)
					{
						FrontZero = "3";
					}
					else
					{
						
					}
					// Damage shown is base Damage × (1 + bonus × 0.01); e.g. base 40 with bonus 50
					// gives 60.
					uilabel.text = (Manager_CSV.Instance.CSVParser_Turret_TB._DataMap[Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.Equititem[transform.parent.parent.GetComponent<UI_EquipInfo>().ItemInfoindex].name].ItemType_Variable1].Damage +  Manager_CSV.Instance.CSVParser_Turret_TB._DataMap[Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.Equititem[transform.parent.parent.GetComponent<UI_EquipInfo>().ItemInfoindex].name].ItemType_Variable1].Damage * Convert.ToInt32(Manager_CSV.Instance.CSVParser_Item_TB._DataMap["Item_Up_Tr_D" + FrontZero+ Manager_PlayerPrefs.Instance.Equititem[transform.parent.parent.GetComponent<UI_EquipInfo>().ItemInfoindex].Damageupgrade].ItemType_Variable1) * 0.01f).ToString();
					break;
				case Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_MG1:
				case Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_MG2:
				case Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_MG3:
				if(Manager_PlayerPrefs.Instance.Equititem[transform.parent.parent.GetComponent<UI_EquipInfo>().ItemInfoindex].Rangeupgrade < 10)
				{
					FrontZero = "7000";
				}
				else if(Manager_PlayerPrefs.Instance.Equititem[transform.parent.parent.GetComponent<UI_EquipInfo>().ItemInfoindex].Rangeupgrade < 100)
				{
					FrontZero = "700";
				}
				else if(Manager_PlayerPrefs.Instance.Equititem[transform.parent.parent.GetComponent<UI_EquipInfo>().ItemInfoindex].Rangeupgrade < 1000)
				{
					FrontZero = "70";
				}
				else if(Manager_PlayerPrefs.Instance.Equititem[transform.parent.parent.GetComponent<UI_EquipInfo>().ItemInfoindex].Rangeupgrade < 10000)
				{
					FrontZero = "7";
				}
				else
				{
					
				}
					break;
				case Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_FLAG1:
				case Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_FLAG2:
				case Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_FLAG3:
				// Flags have no third stat, so the value is cleared.
				uilabel.text = "";
					break;
				default:
				break;
			}
		}
		else if(gameObject.name == "Equit4Label")
		{
			// Fourth stat row: turrets show RANGE and machine guns RATE OF FIRE; body and flag
			// views clear it.
			switch(Manager_NGUI.NowGarageParamater)
			{
				case Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_BODY:
					uilabel.text = "";
					break;
				case Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_TURRET1:
				case Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_TURRET2:
				case Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_TURRET3:
				case Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_TURRET4:
				case Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_TURRET5:
					uilabel.text = "RANGE";
					break;
				case Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_MG1:
				case Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_MG2:
				case Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_MG3:
					uilabel.text = "RATE OF FIRE";
					break;
				case Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_FLAG1:
				case Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_FLAG2:
				case Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_FLAG3:
					uilabel.text = "";
					break;
				default:
				break;
			}
		}
		else if(gameObject.name == "Equit4RangeLabel")
		{
			switch(Manager_NGUI.NowGarageParamater)
			{
				case Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_BODY:
				uilabel.text = "";
					break;
				case Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_TURRET1:
				case Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_TURRET2:
				case Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_TURRET3:
				case Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_TURRET4:
				case Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_TURRET5:
				// Turret range upgrades use leading digit 4 with the Item_Up_Tr_R stem.
				if(Manager_PlayerPrefs.Instance.Equititem[transform.parent.parent.GetComponent<UI_EquipInfo>().ItemInfoindex].Rangeupgrade < 10)
				{
					FrontZero = "4000";
				}
				else if(Manager_PlayerPrefs.Instance.Equititem[transform.parent.parent.GetComponent<UI_EquipInfo>().ItemInfoindex].Rangeupgrade < 100)
				{
					FrontZero = "400";
				}
				else if(Manager_PlayerPrefs.Instance.Equititem[transform.parent.parent.GetComponent<UI_EquipInfo>().ItemInfoindex].Rangeupgrade < 1000)
				{
					FrontZero = "40";
				}
				else if(Manager_PlayerPrefs.Instance.Equititem[transform.parent.parent.GetComponent<UI_EquipInfo>().ItemInfoindex].Rangeupgrade < 10000)
				{
					FrontZero = "4";
				}
				else
				{
					
				}
					// The range value is built on the turret row's Attack_Max, raised by the range
					// upgrade percentage, e.g. Attack_Max 300 with bonus 10 shows 330.
					uilabel.text = (Manager_CSV.Instance.CSVParser_Turret_TB._DataMap[Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.Equititem[transform.parent.parent.GetComponent<UI_EquipInfo>().ItemInfoindex].name].ItemType_Variable1].Attack_Max +  Manager_CSV.Instance.CSVParser_Turret_TB._DataMap[Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.Equititem[transform.parent.parent.GetComponent<UI_EquipInfo>().ItemInfoindex].name].ItemType_Variable1].Attack_Max * Convert.ToInt32(Manager_CSV.Instance.CSVParser_Item_TB._DataMap["Item_Up_Tr_R" + FrontZero+ Manager_PlayerPrefs.Instance.Equititem[transform.parent.parent.GetComponent<UI_EquipInfo>().ItemInfoindex].Rangeupgrade].ItemType_Variable1) * 0.01f).ToString();
					break;
				case Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_MG1:
				case Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_MG2:
				case Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_MG3:
				if(Manager_PlayerPrefs.Instance.Equititem[transform.parent.parent.GetComponent<UI_EquipInfo>().ItemInfoindex].Rangeupgrade < 10)
				{
					FrontZero = "8000";
				}
				else if(Manager_PlayerPrefs.Instance.Equititem[transform.parent.parent.GetComponent<UI_EquipInfo>().ItemInfoindex].Rangeupgrade < 100)
				{
					FrontZero = "800";
				}
				else if(Manager_PlayerPrefs.Instance.Equititem[transform.parent.parent.GetComponent<UI_EquipInfo>().ItemInfoindex].Rangeupgrade < 1000)
				{
					FrontZero = "80";
				}
				else if(Manager_PlayerPrefs.Instance.Equititem[transform.parent.parent.GetComponent<UI_EquipInfo>().ItemInfoindex].Rangeupgrade < 10000)
				{
					FrontZero = "8";
				}
				else
				{
					
				}
					break;
				case Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_FLAG1:
				case Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_FLAG2:
				case Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_FLAG3:
				uilabel.text = "";
					break;
				default:
				break;
			}
		}
		else if(gameObject.name == "Equit5Label")
		{
			// Fifth stat row: only turrets have a caption here.
			switch(Manager_NGUI.NowGarageParamater)
			{
				case Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_BODY:
					uilabel.text = "";
					break;
				case Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_TURRET1:
				case Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_TURRET2:
				case Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_TURRET3:
				case Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_TURRET4:
				case Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_TURRET5:
					uilabel.text = "RATE OF FIRE";
					break;
				case Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_MG1:
				case Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_MG2:
				case Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_MG3:
					uilabel.text = "";
					break;
				case Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_FLAG1:
				case Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_FLAG2:
				case Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_FLAG3:
					uilabel.text = "";
					break;
				default:
					break;
			}	
		}
		else if(gameObject.name == "Equit5RangeLabel")
		{
			switch(Manager_NGUI.NowGarageParamater)
			{
				case Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_BODY:
				uilabel.text = "";
				break;
				case Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_TURRET1:
				case Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_TURRET2:
				case Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_TURRET3:
				case Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_TURRET4:
				case Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_TURRET5:

				// Rate-of-fire upgrades use leading digit 5 with the Item_Up_Tr_F stem.
				if(Manager_PlayerPrefs.Instance.Equititem[transform.parent.parent.GetComponent<UI_EquipInfo>().ItemInfoindex].RateOfFireupgrade < 10)
				{
					FrontZero = "5000";
				}
				else if(Manager_PlayerPrefs.Instance.Equititem[transform.parent.parent.GetComponent<UI_EquipInfo>().ItemInfoindex].RateOfFireupgrade < 100)
				{
					FrontZero = "500";
				}
				else if(Manager_PlayerPrefs.Instance.Equititem[transform.parent.parent.GetComponent<UI_EquipInfo>().ItemInfoindex].RateOfFireupgrade < 1000)
				{
					FrontZero = "50";
				}
				else if(Manager_PlayerPrefs.Instance.Equititem[transform.parent.parent.GetComponent<UI_EquipInfo>().ItemInfoindex].RateOfFireupgrade < 10000)
				{
					FrontZero = "5";
				}
				else
				{
					
				}
					// FireRate is raised by the bonus percent, then multiplied by 0.001 and
					// formatted to one decimal with a Sec suffix, so the table value is in
					// thousandths of the displayed seconds. Example: FireRate 2000 with bonus 25
					// gives 2500 × 0.001 = 2.5, shown as 2.5 Sec.
					uilabel.text = ((Manager_CSV.Instance.CSVParser_Turret_TB._DataMap[Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.Equititem[transform.parent.parent.GetComponent<UI_EquipInfo>().ItemInfoindex].name].ItemType_Variable1].FireRate +  Manager_CSV.Instance.CSVParser_Turret_TB._DataMap[Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.Equititem[transform.parent.parent.GetComponent<UI_EquipInfo>().ItemInfoindex].name].ItemType_Variable1].FireRate * Convert.ToInt32(Manager_CSV.Instance.CSVParser_Item_TB._DataMap["Item_Up_Tr_F" + FrontZero+ Manager_PlayerPrefs.Instance.Equititem[transform.parent.parent.GetComponent<UI_EquipInfo>().ItemInfoindex].RateOfFireupgrade].ItemType_Variable1) * 0.01f) * 0.001f).ToString("0.0") +" Sec";
					break;
				case Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_MG1:
				case Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_MG2:
				case Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_MG3:
					uilabel.text = "";
					break;
				case Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_FLAG1:
				case Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_FLAG2:
				case Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_FLAG3:
				uilabel.text = "";
					break;
				default:
				break;
			}
		}
		else if(gameObject.name == "BuySlotCostLable")
		{
			// Slot price is shown straight from the slot row's ItemType_Variable1, not from
			// Buy_Money.
			uilabel.text = Manager_CSV.Instance.CSVParser_Item_TB._DataMap["Item_Slot301"].ItemType_Variable1;
		}
		else if(gameObject.name == "UpgradeNameLabel")
		{
			// Upgrade panel labels use the static SelectItemIndex into Equititem, unlike the
			// garage stat rows, which go through UI_EquipInfo on the grandparent.
			uilabel.text = Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].name].Name_EN;
		}
		else if(gameObject.name == "UpgradeInfoLabel")
		{
			uilabel.text = Manager_CSV.Instance.CSVParser_String_TB._DataMap[Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].name].StringID.ToString()].Desc_EN;
		}
		else if(gameObject.name == "UpgradeTierLabel")
		{
			// Tier text depends on the selected item's type: body, turret and flag tiers come from
			// their own tables with a TIRE- prefix.
			switch(Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].name].ItemType)
			{
				case "ItemType_Body":
					uilabel.text = "TIRE-" + Manager_CSV.Instance.CSVParser_Body_TB._DataMap[Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].name].ItemType_Variable1].Tier;
					break;
				case "ItemType_Turret":
					uilabel.text = "TIRE-" +  Manager_CSV.Instance.CSVParser_Turret_TB._DataMap[Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].name].ItemType_Variable1].Tier;
					break;
				case "ItemType_Mg":
					// Machine guns have no tier entry here, so the label keeps its previous text.
					break;
				case "ItemType_Flag":
					uilabel.text = "TIRE-" +  Manager_CSV.Instance.CSVParser_Flag_TB._DataMap[Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].name].ItemType_Variable1].Tier;
					break;
				default:
					break;
			}
		}
		else if(gameObject.name == "WeaponArmorlLabel")
		{
			// Clearing the prefix first means a level of 10000 or more leaves it null, and
			// concatenating null adds nothing, giving keys such as Item_Up_By_D10000.
			FrontZero = null;
			if(Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].Armorupgrade < 10)
			{
				FrontZero = "1000";
			}
			else if(Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].Armorupgrade < 100)
			{
				FrontZero = "100";
			}
			else if(Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].Armorupgrade < 1000)
			{
				FrontZero = "10";
			}
			else if(Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].Armorupgrade < 10000)
			{
				FrontZero = "1";
			}
			else
			{
				
			}
			
			// Shows the current level's raw bonus value from ItemType_Variable1, e.g. armor level
			// 3 reads row Item_Up_By_D10003.
			uilabel.text = Manager_CSV.Instance.CSVParser_Item_TB._DataMap["Item_Up_By_D"+FrontZero+ Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].Armorupgrade].ItemType_Variable1.ToString();
		}
		else if(gameObject.name == "WeaponArmorPlusLabel")
		{
			// Shows how much the next armor upgrade adds: the bonus at level + 1 minus the bonus
			// at the current level.
			if(Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].Armorupgrade < 10)
			{
				FrontZero = "1000";
			}
			else if(Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].Armorupgrade < 100)
			{
				FrontZero = "100";
			}
			else if(Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].Armorupgrade < 1000)
			{
				FrontZero = "10";
			}
			else if(Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].Armorupgrade < 10000)
			{
				FrontZero = "1";
			}
			else
			{
				
			}
			
			// The next level gets its own prefix because the padding can change: at level 9 the
			// current key ends 10009 but the next ends 10010, whereas reusing the current prefix
			// would build 100010.
			if(Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].Armorupgrade+1 < 10)
			{
				FrontZero2 = "1000";
			}
			else if(Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].Armorupgrade+1 < 100)
			{
				FrontZero2 = "100";
			}
			else if(Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].Armorupgrade+1 < 1000)
			{
				FrontZero2 = "10";
			}
			else if(Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].Armorupgrade+1 < 10000)
			{
				FrontZero2 = "1";
			}
			else
			{
				
			}
			// Any exception thrown while looking up or converting either row shows MAX instead of
			// a number, so MAX appears whenever the level + 1 row cannot be read.
			try{
			int nextValue = Convert.ToInt32(Manager_CSV.Instance.CSVParser_Item_TB._DataMap["Item_Up_By_D"+FrontZero2+(Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].Armorupgrade + 1)].ItemType_Variable1.ToString());
			int nowValue = Convert.ToInt32(Manager_CSV.Instance.CSVParser_Item_TB._DataMap["Item_Up_By_D"+FrontZero+Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].Armorupgrade].ItemType_Variable1.ToString());

			// Example: a bonus of 15 at the current level and 20 at the next shows 5.
			uilabel.text = (nextValue - nowValue).ToString();
			}
			catch
			{
				uilabel.text = "MAX";
			}
		}
		else if(gameObject.name == "WeaponHPLabel")
		{
			// HP bonus labels mirror the armor ones with leading digit 2 and the Item_Up_By_H
			// stem.
			FrontZero = null;
			if(Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].HPupgrade < 10)
			{
				FrontZero = "2000";
			}
			else if(Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].HPupgrade < 100)
			{
				FrontZero = "200";
			}
			else if(Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].HPupgrade < 1000)
			{
				FrontZero = "20";
			}
			else if(Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].HPupgrade < 10000)
			{
				FrontZero = "2";
			}
			else
			{
				
			}
			
			uilabel.text = Manager_CSV.Instance.CSVParser_Item_TB._DataMap["Item_Up_By_H"+FrontZero+ Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].HPupgrade].ItemType_Variable1.ToString();
		}
		else if(gameObject.name == "WeaponHPPlusLabel")
		{
			// Current and next HP levels are padded separately, e.g. level 99 ends 20099 and level
			// 100 ends 20100.
			FrontZero = null;
			if(Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].HPupgrade < 10)
			{
				FrontZero = "2000";
			}
			else if(Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].HPupgrade < 100)
			{
				FrontZero = "200";
			}
			else if(Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].HPupgrade < 1000)
			{
				FrontZero = "20";
			}
			else if(Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].HPupgrade < 10000)
			{
				FrontZero = "2";
			}
			else
			{
				
			}
			if(Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].HPupgrade+1 < 10)
			{
				FrontZero2 = "2000";
			}
			else if(Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].HPupgrade+1 < 100)
			{
				FrontZero2 = "200";
			}
			else if(Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].HPupgrade+1 < 1000)
			{
				FrontZero2 = "20";
			}
			else if(Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].HPupgrade+1 < 10000)
			{
				FrontZero2 = "2";
			}
			else
			{
				
			}
			try{
			int nextValue = Convert.ToInt32(Manager_CSV.Instance.CSVParser_Item_TB._DataMap["Item_Up_By_H"+FrontZero2+(Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].HPupgrade+1)].ItemType_Variable1.ToString());
			int nowValue = Convert.ToInt32(Manager_CSV.Instance.CSVParser_Item_TB._DataMap["Item_Up_By_H"+FrontZero+Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].HPupgrade].ItemType_Variable1.ToString());
			
			uilabel.text = (nextValue - nowValue).ToString();
			}
			catch
			{
				uilabel.text = "MAX";
			}
		}
		else if(gameObject.name == "WeaponDamageLabel")
		{
			// Damage labels use the turret stem Item_Up_Tr_D with leading digit 3 for the selected
			// item, whatever its type.
			FrontZero = null;
			if(Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].Damageupgrade < 10)
			{
				FrontZero = "3000";
			}
			else if(Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].Damageupgrade < 100)
			{
				FrontZero = "300";
			}
			else if(Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].Damageupgrade < 1000)
			{
				FrontZero = "30";
			}
			else if(Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].Damageupgrade < 10000)
			{
				FrontZero = "3";
			}
			else
			{
				
			}
			
			uilabel.text = Manager_CSV.Instance.CSVParser_Item_TB._DataMap["Item_Up_Tr_D"+FrontZero+ Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].Damageupgrade].ItemType_Variable1.ToString();
		}
		else if(gameObject.name == "WeaponDamagePlusLabel")
		{
			// Damage gain to the next level, computed as next bonus minus current bonus, as for
			// armor.
			if(Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].Damageupgrade < 10)
			{
				FrontZero = "3000";
			}
			else if(Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].Damageupgrade < 100)
			{
				FrontZero = "300";
			}
			else if(Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].Damageupgrade < 1000)
			{
				FrontZero = "30";
			}
			else if(Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].Damageupgrade < 10000)
			{
				FrontZero = "3";
			}
			else
			{
				
			}
			if(Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].Damageupgrade+1 < 10)
			{
				FrontZero2 = "3000";
			}
			else if(Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].Damageupgrade+1 < 100)
			{
				FrontZero2 = "300";
			}
			else if(Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].Damageupgrade+1 < 1000)
			{
				FrontZero2 = "30";
			}
			else if(Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].Damageupgrade+1 < 10000)
			{
				FrontZero2 = "3";
			}
			else
			{
				
			}
			try{
			int nextValue = Convert.ToInt32(Manager_CSV.Instance.CSVParser_Item_TB._DataMap["Item_Up_Tr_D"+FrontZero2+(Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].Damageupgrade+1)].ItemType_Variable1.ToString());
			int nowValue = Convert.ToInt32(Manager_CSV.Instance.CSVParser_Item_TB._DataMap["Item_Up_Tr_D"+FrontZero+Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].Damageupgrade].ItemType_Variable1.ToString());
			
			uilabel.text = (nextValue - nowValue).ToString();
			}
			catch
			{
				uilabel.text = "MAX";
			}
		}
		else if(gameObject.name == "WeaponRangeLabel")
		{
			// Range labels use the turret stem Item_Up_Tr_R with leading digit 4.
			FrontZero = null;
			if(Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].Rangeupgrade < 10)
			{
				FrontZero = "4000";
			}
			else if(Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].Rangeupgrade < 100)
			{
				FrontZero = "400";
			}
			else if(Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].Rangeupgrade < 1000)
			{
				FrontZero = "40";
			}
			else if(Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].Rangeupgrade < 10000)
			{
				FrontZero = "4";
			}
			else
			{
				
			}
			
			uilabel.text = Manager_CSV.Instance.CSVParser_Item_TB._DataMap["Item_Up_Tr_R"+FrontZero+ Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].Rangeupgrade].ItemType_Variable1.ToString();
		}
		else if(gameObject.name == "WeaponRangePlusLabel")
		{
			// Range gain to the next level; the prefixes for level and level + 1 are chosen
			// separately, e.g. level 999 ends 40999 and level 1000 ends 41000.
			FrontZero = null;
			if(Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].Rangeupgrade < 10)
			{
				FrontZero = "4000";
			}
			else if(Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].Rangeupgrade < 100)
			{
				FrontZero = "400";
			}
			else if(Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].Rangeupgrade < 1000)
			{
				FrontZero = "40";
			}
			else if(Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].Rangeupgrade < 10000)
			{
				FrontZero = "4";
			}
			else
			{
				
			}
			if(Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].Rangeupgrade+1 < 10)
			{
				FrontZero2 = "4000";
			}
			else if(Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].Rangeupgrade+1 < 100)
			{
				FrontZero2 = "400";
			}
			else if(Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].Rangeupgrade+1 < 1000)
			{
				FrontZero2 = "40";
			}
			else if(Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].Rangeupgrade+1 < 10000)
			{
				FrontZero2 = "4";
			}
			else
			{
				
			}
			try{
			int nextValue = Convert.ToInt32(Manager_CSV.Instance.CSVParser_Item_TB._DataMap["Item_Up_Tr_R"+FrontZero2+(Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].Rangeupgrade+1)].ItemType_Variable1.ToString());
			int nowValue = Convert.ToInt32(Manager_CSV.Instance.CSVParser_Item_TB._DataMap["Item_Up_Tr_R"+FrontZero+Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].Rangeupgrade].ItemType_Variable1.ToString());
			
			uilabel.text = (nextValue - nowValue).ToString();
			}
			catch
			{
				uilabel.text = "MAX";
			}
		}
		else if(gameObject.name == "WeaponRateOfFireLabel")
		{
			// Rate-of-fire labels use Item_Up_Tr_F with leading digit 5.
			FrontZero = null;
			if(Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].RateOfFireupgrade < 10)
			{
				FrontZero = "5000";
			}
			else if(Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].RateOfFireupgrade < 100)
			{
				FrontZero = "500";
			}
			else if(Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].RateOfFireupgrade < 1000)
			{
				FrontZero = "50";
			}
			else if(Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].RateOfFireupgrade < 10000)
			{
				FrontZero = "5";
			}
			else
			{
				
			}
			
			uilabel.text = Manager_CSV.Instance.CSVParser_Item_TB._DataMap["Item_Up_Tr_F"+FrontZero+ Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].RateOfFireupgrade].ItemType_Variable1.ToString();
		}
		else if(gameObject.name == "WeaponRateOfFirePlusLabel")
		{
			// Rate-of-fire gain to the next level, with the same two-prefix pattern as the other
			// Plus labels.
			FrontZero = null;
			if(Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].RateOfFireupgrade < 10)
			{
				FrontZero = "5000";
			}
			else if(Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].RateOfFireupgrade < 100)
			{
				FrontZero = "500";
			}
			else if(Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].RateOfFireupgrade < 1000)
			{
				FrontZero = "50";
			}
			else if(Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].RateOfFireupgrade < 10000)
			{
				FrontZero = "5";
			}
			else
			{
				
			}
			if(Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].RateOfFireupgrade+1 < 10)
			{
				FrontZero2 = "5000";
			}
			else if(Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].RateOfFireupgrade+1 < 100)
			{
				FrontZero2 = "500";
			}
			else if(Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].RateOfFireupgrade+1 < 1000)
			{
				FrontZero2 = "50";
			}
			else if(Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].RateOfFireupgrade+1 < 10000)
			{
				FrontZero2 = "5";
			}
			else
			{
				
			}	
			try{
			int nextValue = Convert.ToInt32(Manager_CSV.Instance.CSVParser_Item_TB._DataMap["Item_Up_Tr_F"+FrontZero2+(Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].RateOfFireupgrade+1)].ItemType_Variable1.ToString());
			int nowValue = Convert.ToInt32(Manager_CSV.Instance.CSVParser_Item_TB._DataMap["Item_Up_Tr_F"+FrontZero+Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].RateOfFireupgrade].ItemType_Variable1.ToString());
			
			uilabel.text = (nextValue - nowValue).ToString();
			}
			catch
			{
				uilabel.text = "MAX";
			}
		}
		else if(gameObject.name == "UpgradeArmorCostLabel")
		{
			// The price shown is the Buy_Money stored on the row for the item's current level,
			// e.g. armor level 4 reads Item_Up_By_D10004.
			FrontZero = null;
			if(Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].Armorupgrade < 10)
			{
				FrontZero = "1000";
			}
			else if(Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].Armorupgrade < 100)
			{
				FrontZero = "100";
			}
			else if(Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].Armorupgrade < 1000)
			{
				FrontZero = "10";
			}
			else if(Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].Armorupgrade < 10000)
			{
				FrontZero = "1";
			}
			else
			{
				
			}
			
			uilabel.text = Manager_CSV.Instance.CSVParser_Item_TB._DataMap["Item_Up_By_D"+FrontZero+ Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].Armorupgrade].Buy_Money.ToString();
		}
		else if(gameObject.name == "UpgradeHPCostLabel")
		{
			// HP upgrade cost, from the Item_Up_By_H row of the current HP level.
			FrontZero = null;
			if(Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].HPupgrade < 10)
			{
				FrontZero = "2000";
			}
			else if(Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].HPupgrade < 100)
			{
				FrontZero = "200";
			}
			else if(Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].HPupgrade < 1000)
			{
				FrontZero = "20";
			}
			else if(Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].HPupgrade < 10000)
			{
				FrontZero = "2";
			}
			else
			{
				
			}
			
			uilabel.text = Manager_CSV.Instance.CSVParser_Item_TB._DataMap["Item_Up_By_H"+FrontZero+ Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].HPupgrade].Buy_Money.ToString();
		}
		else if(gameObject.name == "UpgradeDamageCostLabel")
		{
			// Damage cost picks the key family by item type: turrets use Item_Up_Tr_D with leading
			// digit 3, any other type uses Item_Up_Mg_D with leading digit 6. A local prefix is
			// used here instead of the shared field.
			string damageFrontZero = null;
			if(Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].name].ItemType == "ItemType_Turret")
			{
				if(Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].Damageupgrade < 10)
				{
					damageFrontZero = "3000";
				}
				else if(Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].Damageupgrade < 100)
				{
					damageFrontZero = "300";
				}
				else if(Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].Damageupgrade < 1000)
				{
					damageFrontZero = "30";
				}
				else if(Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].Damageupgrade < 10000)
				{
					damageFrontZero = "3";
				}
				else
				{
					
				}
				
				uilabel.text = Manager_CSV.Instance.CSVParser_Item_TB._DataMap["Item_Up_Tr_D"+damageFrontZero+ Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].Damageupgrade].Buy_Money.ToString();
			}
			else
			{
				// Every non-turret item takes the Mg row here; e.g. damage level 12 reads
				// Item_Up_Mg_D60012.
				if(Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].Damageupgrade < 10)
				{
					damageFrontZero = "6000";
				}
				else if(Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].Damageupgrade < 100)
				{
					damageFrontZero = "600";
				}
				else if(Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].Damageupgrade < 1000)
				{
					damageFrontZero = "60";
				}
				else if(Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].Damageupgrade < 10000)
				{
					damageFrontZero = "6";
				}
				else
				{
					
				}
				
				uilabel.text = Manager_CSV.Instance.CSVParser_Item_TB._DataMap["Item_Up_Mg_D"+damageFrontZero+ Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].Damageupgrade].Buy_Money.ToString();
			}
		}
		else if(gameObject.name == "UpgradeRangeCostLabel")
		{
			// Range cost: turrets use Item_Up_Tr_R with digit 4, other items Item_Up_Mg_R with
			// digit 7, e.g. turret level 5 reads Item_Up_Tr_R40005.
			string rangeFrontZero = null;
			if(Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].name].ItemType == "ItemType_Turret")
			{
				if(Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].Rangeupgrade < 10)
				{
					rangeFrontZero = "4000";
				}
				else if(Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].Rangeupgrade < 100)
				{
					rangeFrontZero = "400";
				}
				else if(Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].Rangeupgrade < 1000)
				{
					rangeFrontZero = "40";
				}
				else if(Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].Rangeupgrade < 10000)
				{
					rangeFrontZero = "4";
				}
				else
				{
					
				}
				
				uilabel.text = Manager_CSV.Instance.CSVParser_Item_TB._DataMap["Item_Up_Tr_R"+rangeFrontZero+ Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].Rangeupgrade].Buy_Money.ToString();
			}
			else
			{
				if(Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].Rangeupgrade < 10)
				{
					rangeFrontZero = "7000";
				}
				else if(Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].Rangeupgrade < 100)
				{
					rangeFrontZero = "700";
				}
				else if(Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].Rangeupgrade < 1000)
				{
					rangeFrontZero = "70";
				}
				else if(Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].Rangeupgrade < 10000)
				{
					rangeFrontZero = "7";
				}
				else
				{
					
				}
				
				uilabel.text = Manager_CSV.Instance.CSVParser_Item_TB._DataMap["Item_Up_Mg_R"+rangeFrontZero+ Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].Rangeupgrade].Buy_Money.ToString();
			}
		}
		else if(gameObject.name == "UpgradeRateOfFireCostLabel")
		{
			// Rate-of-fire cost: turrets use Item_Up_Tr_F with digit 5, other items Item_Up_Mg_F
			// with digit 8.
			string fireFrontZero = null;
			if(Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].name].ItemType == "ItemType_Turret")
			{
				if(Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].RateOfFireupgrade < 10)
				{
					fireFrontZero = "5000";
				}
				else if(Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].RateOfFireupgrade < 100)
				{
					fireFrontZero = "500";
				}
				else if(Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].RateOfFireupgrade < 1000)
				{
					fireFrontZero = "50";
				}
				else if(Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].RateOfFireupgrade < 10000)
				{
					fireFrontZero = "5";
				}
				else
				{
					
				}
				
				uilabel.text = Manager_CSV.Instance.CSVParser_Item_TB._DataMap["Item_Up_Tr_F"+fireFrontZero+ Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].RateOfFireupgrade].Buy_Money.ToString();
			}
			else
			{
				if(Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].RateOfFireupgrade < 10)
				{
					fireFrontZero = "8000";
				}
				else if(Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].RateOfFireupgrade < 100)
				{
					fireFrontZero = "800";
				}
				else if(Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].RateOfFireupgrade < 1000)
				{
					fireFrontZero = "80";
				}
				else if(Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].RateOfFireupgrade < 10000)
				{
					fireFrontZero = "8";
				}
				else
				{
					
				}
				
				uilabel.text = Manager_CSV.Instance.CSVParser_Item_TB._DataMap["Item_Up_Mg_F"+fireFrontZero+ Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].RateOfFireupgrade].Buy_Money.ToString();
			}
		}
		else if(gameObject.name == "HPLabel")
		{
			// Player HP with the current value rounded to a whole number; this reads Tank_Player,
			// whereas DefanceLabel reads the Unit component of the same tank.
			uilabel.text = Manager_Instance.Instance.PlayerTank.GetComponent<Tank_Player>().UnitInfo.HP.ToString("0") + " / " + Manager_Instance.Instance.PlayerTank.GetComponent<Tank_Player>().UnitInfo.MaxHP.ToString();
		}
		else if(gameObject.name == "FixCountLabel")
		{
			// Consumable counts come from the ItemHave table keyed by fixed item names and are
			// shown with an X prefix, e.g. X 3.
			uilabel.text = "X " +  Manager_PlayerPrefs.Instance.ItemHave["Item_Repair001"].ToString();;
		}
		else if(gameObject.name == "HighExplosiveCountLabel")
		{
			uilabel.text = "X " +  Manager_PlayerPrefs.Instance.ItemHave["Item_Shell101"].ToString();;
		}
		else if(gameObject.name == "ArmorPiercingCountLabel")
		{
			uilabel.text = "X " +  Manager_PlayerPrefs.Instance.ItemHave["Item_Shell102"].ToString();;
		}
		else if(gameObject.name == "WPEShellCountLabel")
		{
			uilabel.text = "X " +  Manager_PlayerPrefs.Instance.ItemHave["Item_Shell103"].ToString();;
		}
		else if(gameObject.name == "SmokeShellCountLabel")
		{
			uilabel.text = "X " +  Manager_PlayerPrefs.Instance.ItemHave["Item_Shell104"].ToString();;
		}
 
		else if(gameObject.name == "ContinueCountLabel")
		{
			// The countdown is shown with "##", which rounds to a whole number, e.g. 7.4 shows 7.
			// Once the time is 1 or less this label writes 0 back to the manager's ContinueTime
			// and leaves its last text, so this display also clamps the shared timer.
			if(Manager_Instance.Instance.manager_ngui.ContinueTime > 1)
			{
				uilabel.text = Manager_Instance.Instance.manager_ngui.ContinueTime.ToString("##");
			}
			else
			{
				Manager_Instance.Instance.manager_ngui.ContinueTime = 0;
			}
		}
		else if(gameObject.name == "CoinLabel")
		{
			// Currency and best-score values are refreshed each frame from saved player data.
			uilabel.text = Manager_PlayerPrefs.Instance.Gold.ToString();
		}
		else if(gameObject.name == "CashLabel")
		{
			uilabel.text = Manager_PlayerPrefs.Instance.Cash.ToString();
		}
		else if(gameObject.name == "BestScoreLabel")
		{
			uilabel.text = Manager_PlayerPrefs.Instance.BastGameScore.ToString();
		}
		else if(gameObject.name == "CommandoNameLabel")
		{
			// Commando panel labels read the CommandoInstance entry at
			// UI_Commander.SelectCommander; the name goes through the item table to the Cd table,
			// like the garage commander slot.
			uilabel.text = Manager_CSV.Instance.CSVParser_Cd_TB._DataMap[Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.CommandoInstance[UI_Commander.SelectCommander].name].ItemType_Variable1].Name_EN;
		}
		else if(gameObject.name == "CommandoNationLabel")
		{
			uilabel.text = Manager_PlayerPrefs.Instance.CommandoInstance[UI_Commander.SelectCommander].Nation;
		}
		else if(gameObject.name == "GradeLabel")
		{
			uilabel.text = Manager_PlayerPrefs.Instance.CommandoInstance[UI_Commander.SelectCommander].Grade.ToString();
		}
		else if(gameObject.name == "RankLabel")
		{
			uilabel.text = Manager_PlayerPrefs.Instance.CommandoInstance[UI_Commander.SelectCommander].Rank;
		}
		else if(gameObject.name == "CommandoSkillNameLabel")
		{
			// Selector values 0 to 4 pick Skill1 to Skill5, and each skill key gives a StringID
			// into the string table. Any other selector value leaves the last name in place,
			// unlike the info label further down, which falls back to Skill None Select.
			if(UI_Commander.SelectCommanderSkill == 0)
			{
				uilabel.text = Manager_CSV.Instance.CSVParser_String_TB._DataMap[Manager_CSV.Instance.CSVParser_Skill_TB._DataMap[Manager_PlayerPrefs.Instance.CommandoInstance[UI_Commander.SelectCommander].Skill1].StringID].Name_EN;
			}
			else if(UI_Commander.SelectCommanderSkill == 1)
			{
				uilabel.text = Manager_CSV.Instance.CSVParser_String_TB._DataMap[Manager_CSV.Instance.CSVParser_Skill_TB._DataMap[Manager_PlayerPrefs.Instance.CommandoInstance[UI_Commander.SelectCommander].Skill2].StringID].Name_EN; 
			}
			else if(UI_Commander.SelectCommanderSkill == 2)
			{
				uilabel.text = Manager_CSV.Instance.CSVParser_String_TB._DataMap[Manager_CSV.Instance.CSVParser_Skill_TB._DataMap[Manager_PlayerPrefs.Instance.CommandoInstance[UI_Commander.SelectCommander].Skill3].StringID].Name_EN;
			}
			else if(UI_Commander.SelectCommanderSkill == 3)
			{
				uilabel.text = Manager_CSV.Instance.CSVParser_String_TB._DataMap[Manager_CSV.Instance.CSVParser_Skill_TB._DataMap[Manager_PlayerPrefs.Instance.CommandoInstance[UI_Commander.SelectCommander].Skill4].StringID].Name_EN;
			}
			else if(UI_Commander.SelectCommanderSkill == 4)
			{
				uilabel.text = Manager_CSV.Instance.CSVParser_String_TB._DataMap[Manager_CSV.Instance.CSVParser_Skill_TB._DataMap[Manager_PlayerPrefs.Instance.CommandoInstance[UI_Commander.SelectCommander].Skill5].StringID].Name_EN; 
			}
		}
		else if(gameObject.name == "ArsenalNameLabel")
		{
			// Arsenal labels use the static selected item name and type from UI_Arsenal; a type
			// other than turret, body or flag leaves the text unchanged.
			switch(UI_Arsenal.SelectType)
			{
			case "ItemType_Turret":
				uilabel.text = Manager_CSV.Instance.CSVParser_Turret_TB._DataMap[Manager_CSV.Instance.CSVParser_Item_TB._DataMap[UI_Arsenal.SelectArsenal].ItemType_Variable1].Name_EN;
				break;
			case "ItemType_Body":
				uilabel.text = Manager_CSV.Instance.CSVParser_Body_TB._DataMap[Manager_CSV.Instance.CSVParser_Item_TB._DataMap[UI_Arsenal.SelectArsenal].ItemType_Variable1].Name_EN;
				break;
			case "ItemType_Flag":
				uilabel.text = Manager_CSV.Instance.CSVParser_Flag_TB._DataMap[Manager_CSV.Instance.CSVParser_Item_TB._DataMap[UI_Arsenal.SelectArsenal].ItemType_Variable1].Name_EN;
				break;
			}
		}
		else if(gameObject.name == "ArsenalInfoLabel")
		{
			// The description comes straight from the selected arsenal item's StringID, whatever
			// its type.
			uilabel.text = Manager_CSV.Instance.CSVParser_String_TB._DataMap[Manager_CSV.Instance.CSVParser_Item_TB._DataMap[UI_Arsenal.SelectArsenal].StringID.ToString()].Desc_EN;
		}
		else if(gameObject.name == "TierLabel")
		{
			switch(UI_Arsenal.SelectType)
			{
			case "ItemType_Turret":
				uilabel.text = "Tier-" + Manager_CSV.Instance.CSVParser_Turret_TB._DataMap[Manager_CSV.Instance.CSVParser_Item_TB._DataMap[UI_Arsenal.SelectArsenal].ItemType_Variable1].Tier;
				break;
			case "ItemType_Body":
				uilabel.text = "Tier-" + Manager_CSV.Instance.CSVParser_Body_TB._DataMap[Manager_CSV.Instance.CSVParser_Item_TB._DataMap[UI_Arsenal.SelectArsenal].ItemType_Variable1].Tier;
				break;
			case "ItemType_Flag":
				uilabel.text = "Tier-" + Manager_CSV.Instance.CSVParser_Flag_TB._DataMap[Manager_CSV.Instance.CSVParser_Item_TB._DataMap[UI_Arsenal.SelectArsenal].ItemType_Variable1].Tier;
				break;
			}
		}
		else if(gameObject.name == "ArsenalWeaponCountLabel")
		{
			// Shows owned count against capacity, e.g. 7 / 20 for seven items with MaxitemIndex
			// 20.
			uilabel.text = Manager_PlayerPrefs.Instance.Equititem.Count + " / " + Manager_PlayerPrefs.Instance.MaxitemIndex;
		}
		else if(gameObject.name == "CommanderCountLabel")
		{
			uilabel.text = Manager_PlayerPrefs.Instance.CommanderItem.Count + " / " +  Manager_PlayerPrefs.Instance.MaxCommanderIndex;
		}
		else if(gameObject.name == "CommandoSayLabel")
		{
			// Shows the Saying line of the equipped commander; CommanderstatusLabel below reads
			// the same row.
			uilabel.text = Manager_CSV.Instance.CSVParser_String_TB._DataMap[Manager_PlayerPrefs.Instance.CommanderItem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitCommander].Saying.ToString()].Desc_EN;
		}
		else if(gameObject.name == "StageLabel")
		{
			// The displayed level offsets the stage by difficulty: easy adds 0, normal 3, hard 6,
			// and infinity 6 plus 3 per clear. Example: stage 2 on infinity with ClearCount 4
			// shows Level - 20 (2 + 6 + 12).
			switch(Manager_PlayerPrefs.Instance.Difficulty)
			{
				case Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_EASY:
					uilabel.text = "Level - " + SpawnInfo.StageIndex;
				break;
				case Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_NORMAL:
					uilabel.text = "Level - " + (SpawnInfo.StageIndex + 3);
				break;
				case Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_HARD:
					uilabel.text = "Level - " + (SpawnInfo.StageIndex + 6);
				break;
				case Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_INFINITY:
					uilabel.text = "Level - " + (SpawnInfo.StageIndex + 6 + Manager_PlayerPrefs.Instance.ClearCount * 3);
				break;
			}
		}
		else if(gameObject.name == "CommanderstatusLabel")
		{
			uilabel.text = Manager_CSV.Instance.CSVParser_String_TB._DataMap[Manager_PlayerPrefs.Instance.CommanderItem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitCommander].Saying.ToString()].Desc_EN;
		}
		else if(gameObject.name == "CommandoSkillInfoLabel")
		{
			// Default text is written first, so a selector outside 0 to 4 shows Skill None Select
			// instead of the previous description.
			uilabel.text = "Skill None Select";
			if(UI_Commander.SelectCommanderSkill == 0)
			{
				uilabel.text = Manager_CSV.Instance.CSVParser_String_TB._DataMap[Manager_CSV.Instance.CSVParser_Skill_TB._DataMap[Manager_PlayerPrefs.Instance.CommandoInstance[UI_Commander.SelectCommander].Skill1].StringID].Desc_EN;
			}
			else if(UI_Commander.SelectCommanderSkill == 1)
			{
				uilabel.text = Manager_CSV.Instance.CSVParser_String_TB._DataMap[Manager_CSV.Instance.CSVParser_Skill_TB._DataMap[Manager_PlayerPrefs.Instance.CommandoInstance[UI_Commander.SelectCommander].Skill2].StringID].Desc_EN;
			}
			else if(UI_Commander.SelectCommanderSkill == 2)
			{
				uilabel.text = Manager_CSV.Instance.CSVParser_String_TB._DataMap[Manager_CSV.Instance.CSVParser_Skill_TB._DataMap[Manager_PlayerPrefs.Instance.CommandoInstance[UI_Commander.SelectCommander].Skill3].StringID].Desc_EN;
			}
			else if(UI_Commander.SelectCommanderSkill == 3)
			{
				uilabel.text = Manager_CSV.Instance.CSVParser_String_TB._DataMap[Manager_CSV.Instance.CSVParser_Skill_TB._DataMap[Manager_PlayerPrefs.Instance.CommandoInstance[UI_Commander.SelectCommander].Skill4].StringID].Desc_EN;
			}
			else if(UI_Commander.SelectCommanderSkill == 4)
			{
				uilabel.text = Manager_CSV.Instance.CSVParser_String_TB._DataMap[Manager_CSV.Instance.CSVParser_Skill_TB._DataMap[Manager_PlayerPrefs.Instance.CommandoInstance[UI_Commander.SelectCommander].Skill5].StringID].Desc_EN;
			}
		}
		else if(gameObject.name == "ScoreProgressLable")
		{
			// In-game progress counters are formatted with "0", which rounds to a whole number;
			// the result board labels below follow the same pattern.
			uilabel.text = Manager_Instance.Instance.IngameProgressScore.ToString("0");
		}
		else if(gameObject.name == "CoinProgressLable")
		{
			uilabel.text = Manager_Instance.Instance.IngameCoinProgress.ToString("0");
		}
		else if(gameObject.name == "KillProgressLable")
		{
			uilabel.text = Manager_Instance.Instance.IngameKillProgress.ToString("0");
		}
		else if(gameObject.name == "EXPProgressLable")
		{
			uilabel.text = Manager_Instance.Instance.IngameProgressEXP.ToString("0");
		}
		else if(gameObject.name == "LevelProgressLable")
		{
			uilabel.text = Manager_Instance.Instance.GameBoardLevel.ToString("0");
		}
		else if(gameObject.name == "ResultCoinProgressLable")
		{
			uilabel.text = Manager_Instance.Instance.GameBoardCoinCountProgress.ToString("0");
		}
		else if(gameObject.name == "ResultKillProgressLable")
		{
			uilabel.text = Manager_Instance.Instance.GameBoardKillCountProgress.ToString("0");
		}
		else if(gameObject.name == "ItemExtraLabel")
		{
			// Only refreshed on a frame where Reflash is set, since LateUpdate clears it again;
			// between refreshes the count stays as last written.
			if(Reflash)
			{
			// The item comes from a UI_ItemInfo on the direct parent, one level up, unlike the
			// garage stat labels, which look two levels up. Cash items get no count.
			if(transform.parent.GetComponent<UI_ItemInfo>().ItemInfo.ItemType != "ItemType_Cash")
			{
				// ItemType_Variable2 of N/A means the item counts itself; any other value names a
				// different ItemHave entry whose count is shown instead.
				if(Manager_CSV.Instance.CSVParser_Item_TB._DataMap[transform.parent.GetComponent<UI_ItemInfo>().ItemInfo.Item_IndexID].ItemType_Variable2 == "N/A")
				{
					uilabel.text = "X "+Manager_PlayerPrefs.Instance.ItemHave[transform.parent.GetComponent<UI_ItemInfo>().ItemInfo.Item_IndexID].ToString();
				}
				else
				{
					uilabel.text = "X " + Manager_PlayerPrefs.Instance.ItemHave[Manager_CSV.Instance.CSVParser_Item_TB._DataMap[transform.parent.GetComponent<UI_ItemInfo>().ItemInfo.Item_IndexID].ItemType_Variable2].ToString();
				}
			}
			}
		}
		else if(gameObject.name == "FreeGiftTimeLable")
		{
			// Countdown text while FreeGiftTime is positive, plain FREE GIFT otherwise.
			if(Manager_PlayerPrefs.Instance.FreeGiftTime > 0)
			{
				// "####" rounds to a whole number and prints nothing for zero, so a remaining time
				// below 0.5 shows FREE GIFT IN s for that frame.
				uilabel.text = "FREE GIFT IN "+ Manager_PlayerPrefs.Instance.FreeGiftTime.ToString("####") +"s";
			}
			else
			{
				uilabel.text = "FREE GIFT";
			}
		}
		else if(gameObject.name == "ContinueCarrotLabel")
		{
			// The continue price is 300 times the same difficulty-adjusted level as StageLabel,
			// e.g. stage 2 on hard gives 300 × 8 = 2400.
			switch(Manager_PlayerPrefs.Instance.Difficulty)
			{
				case Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_EASY:
					uilabel.text = (300 * SpawnInfo.StageIndex).ToString();
				break;
				case Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_NORMAL:
					uilabel.text = (300 * (SpawnInfo.StageIndex + 3)).ToString();
				break;
				case Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_HARD:
					uilabel.text = (300 * (SpawnInfo.StageIndex + 6)).ToString();
				break;
				case Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_INFINITY:
					uilabel.text = (300 * (SpawnInfo.StageIndex + 6 + Manager_PlayerPrefs.Instance.ClearCount * 3)).ToString();
				break;
			}
		}
		else if(gameObject.name == "LableADTime")
		{
			// While an ad can be shown the label offers the reward; otherwise it counts down from
			// the stored AdTime.
			if( Manager_PlayerPrefs.Instance.IsAbleAdShow() )
			{
				uilabel.text = "FREE 300";
			}
			else
			{	
				// Minutes left is 29 minus the whole minutes elapsed since the stored AdTime,
				// truncated by the int cast. Example: 4 min 15 s elapsed gives TotalMinutes 4.25,
				// so 25.
				int i = 29 - (int)((DateTime.Now - DateTime.Parse(PlayerData.GetString("AdTime"))).TotalMinutes);
				// Seconds left is 59 minus the seconds component (0 to 59) of the elapsed time;
				// with 15 s it gives 44, and the label reads Next 25 : 44. The stored string is
				// parsed with DateTime.Parse twice each frame.
				int j = 59 -  (DateTime.Now - DateTime.Parse(PlayerData.GetString("AdTime"))).Seconds;
				uilabel.text = "Next "+ i.ToString() +" : " + j.ToString("00");
			}
		}
	}

	/// <summary>
	/// Runs after every Update of the frame, so each label that checked Reflash in this frame has
	/// already seen it before it is cleared.
	/// </summary>
	void LateUpdate () {
		// Each instance clears the shared flag. A true value written during the Update phase
		// reaches only the labels whose Update runs after the write, and a value written in
		// LateUpdate after this line survives into the next frame.
		Reflash = false;
	}
}
