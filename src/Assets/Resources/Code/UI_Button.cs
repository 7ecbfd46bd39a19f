/*
 * Handles clicks for many named buttons in the menus, garage, shop, arsenal and match screens from
 * one MonoBehaviour placed on button objects, choosing behaviour only by the GameObject's name.
 * Awake sets the sound and effect toggle sprites from the saved options. OnClick first runs a few
 * pause, result and toggle actions, then stops if Manager_Instance.Instance.Clicked is set;
 * otherwise it calls StartClick, plays a click sound and walks several independent name-matching
 * chains, so one name can act in more than one chain. Most branches read or write shared state on
 * the Manager_PlayerPrefs, Manager_Instance, Manager_CSV and Manager_NGUI singletons and statics.
 * They spend or credit Gold against prices from the CSV item table and set
 * UI_LabelPopup.WarningNumber when a check fails, while MoveInfo is a coroutine that slides an
 * info panel along an eased path.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;


/// <summary>
/// Behaviour depends only on gameObject.name, compared as exact case-sensitive strings, so renaming
/// a button in the scene changes what it does; a name matched nowhere gets only the "So_Bt_02"
/// click sound.
/// </summary>
public class UI_Button : MonoBehaviour {

	/// <summary>
	/// Prefix placed between an upgrade key stem such as "Item_Up_By_D" and the current upgrade
	/// level, so that the CSV key has a five-character numeric part. Each upgrade branch picks it
	/// again from the level's digit count. Because it is a field, at a level of 10000 or more no
	/// branch assigns it, and the value left by an earlier click on this button is used.
	/// </summary>
	string FrontZero;
	string state;

	/// <summary>
	/// Runs once before any click, so the toggle sprite matches the saved option from the start.
	/// The plain and "Resume" variants of each toggle are both covered: the "_normal" sprite shows
	/// when the option is true and "_press" when it is false.
	/// </summary>
	void Awake() {
		if (gameObject.name == "SoundButton" || gameObject.name == "ResumeSoundButton") {
			if( Manager_PlayerPrefs.Instance.OptionSound ) {
				gameObject.GetComponent<UISprite>().spriteName = "bt_bgsound_normal";
			}
			else {
				gameObject.GetComponent<UISprite>().spriteName = "bt_bgsound_press";
			}
		}
		else if (gameObject.name == "EffectButton" || gameObject.name == "ResumeEffectButton") {
			if( Manager_PlayerPrefs.Instance.OptionEffect ) {
				gameObject.GetComponent<UISprite>().spriteName = "bt_effectsound_normal";
			}
			else {
				gameObject.GetComponent<UISprite>().spriteName = "bt_effectsound_press";
			}
		}
	}


	/// <summary>
	/// Receives the click message that NGUI sends to this object. Control passes through stages in
	/// a fixed order: a block that runs before the Clicked guard, the guard, the click sound, and
	/// then several separate if/else-if chains that each test the name again. Because the chains
	/// are independent, a name can match in more than one. For example, BackGarageButton picks its
	/// sound in one chain and navigates in another. Several branches return early, which skips
	/// every later chain.
	/// </summary>
	void OnClick() {
		// These branches come before the Clicked guard, so resuming from results, quitting to the
		// menu, the Resume toggles and closing popups still work while Clicked is set. The method
		// then carries on, so when Clicked is false they also play the default click sound.
		if (gameObject.name == "ResultButton") {
			Manager_Sound.IsBGMPause = false;
			Manager_Instance.Instance.manager_ngui.Unpause();
			// Restores the match speed, since GamePauseButton sets it to zero, and each difficulty
			// gets its own Time.timeScale. Under DIFFICULTY_INFINITY the scale grows by 0.05 per
			// unit of ClearCount: with ClearCount 2 it is 1.3 + 0.1 = 1.4. A difficulty outside
			// these four cases leaves the scale unchanged.
			switch( Manager_PlayerPrefs.Instance.Difficulty ) {
			case Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_EASY :
				Time.timeScale = 1f;
				break;
			case Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_NORMAL :
				Time.timeScale = 1.15f;
				break;
			case Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_HARD :
				Time.timeScale = 1.3f;
				break;
			case Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_INFINITY :
				Time.timeScale = 1.3f + 0.05f * Manager_PlayerPrefs.Instance.ClearCount;
				break;
			}
		}
		else if (gameObject.name == "QuitSprite") {
			// IsStageClear is raised before BackToMenu. The time scale is then put back to 1 so
			// the menu does not keep a paused or faster match scale.
			SpawnInfo.IsStageClear = true;
			Manager_Instance.Instance.manager_ngui.BackToMenu();
			Time.timeScale = 1f;
		}
		else if (gameObject.name == "ResumeSoundButton") {
			// SoundOption is called first and the sprite is then chosen from OptionSound, so the
			// sprite shows whatever value OptionSound holds after SoundOption has run; reversing
			// the order would read the value from before the call.
			Manager_Instance.Instance.SoundOption();
			if( Manager_PlayerPrefs.Instance.OptionSound ) {
				gameObject.GetComponent<UISprite>().spriteName = "bt_bgsound_normal";
			}
			else {
				gameObject.GetComponent<UISprite>().spriteName = "bt_bgsound_press";
			}
		}
		else if (gameObject.name == "ResumeEffectButton") {
			// Same call-then-read order as the sound toggle, using EffectOption and OptionEffect.
			Manager_Instance.Instance.EffectOption();
			if( Manager_PlayerPrefs.Instance.OptionEffect ) {
				gameObject.GetComponent<UISprite>().spriteName = "bt_effectsound_normal";
			}
			else {
				gameObject.GetComponent<UISprite>().spriteName = "bt_effectsound_press";
			}
		}
		else if( gameObject.name == "ClosePopupButton" ) {
			// Both close methods are called, so this single button dismisses either popup.
			Manager_Instance.Instance.manager_ngui.ClosePopup();
			Manager_Instance.Instance.manager_ngui.CloseStageAllClearPopup();
		}

		// Click guard. When Clicked is true, every later stage is skipped, including the click
		// sound.
		if( Manager_Instance.Instance.Clicked )
			return;

		// Runs before every action below, so the early returns in the shop and arsenal branches
		// still happen after StartClick.
		Manager_Instance.Instance.StartClick();
		

		// Sound chain: the seven Back buttons listed here play "So_Bt_01", and every other name,
		// including BackBoardButton and names with no action of their own, plays "So_Bt_02".
		if( gameObject.name == "BackGarageButton" ) {
			Manager_Sound.Instance.ElseEffectStart("So_Bt_01");
		}
		else if( gameObject.name == "BackUpgradeButton" ) {
			Manager_Sound.Instance.ElseEffectStart("So_Bt_01");
		}
		else if( gameObject.name == "BackCustomizingButton" ) {
			Manager_Sound.Instance.ElseEffectStart("So_Bt_01");
		}
		else if( gameObject.name == "BackMenuButton" ) {
			Manager_Sound.Instance.ElseEffectStart("So_Bt_01");
		}
		else if( gameObject.name == "BackShopButton" ) {
			Manager_Sound.Instance.ElseEffectStart("So_Bt_01");
		}
		else if( gameObject.name == "BackOptionButton" ) {
			Manager_Sound.Instance.ElseEffectStart("So_Bt_01");
		}	
		else if( gameObject.name == "BackArsenalButton" ) {
			Manager_Sound.Instance.ElseEffectStart("So_Bt_01");
		}			
		else {
			Manager_Sound.Instance.ElseEffectStart("So_Bt_02");
		}

		// 메뉴창 버튼 전용
		if( gameObject.name == "PlayButton" ) {
			// Only a press made while IsPrologWatch is false opens the prologue. The flag is set
			// before the popup opens, so later presses go straight to StartPlay. ResetButton
			// clears the flag again, and SkipButton at the end of this method closes the prologue
			// and starts play.
			if(!Manager_PlayerPrefs.Instance.IsPrologWatch)
			{
				Manager_PlayerPrefs.Instance.IsPrologWatch = true;
				Manager_Instance.Instance.manager_ngui.OpenPrologue1Popup();
			}
			else
			{
				Manager_Instance.Instance.manager_ngui.StartPlay();			
			}
		}
		else if( gameObject.name == "InstancePlayButton" ) {
			Manager_Instance.Instance.manager_ngui.InstancePlay();
		}
		else if( gameObject.name == "GarageButton" ) {
			Manager_Instance.Instance.manager_ngui.Garage();
		}
		else if( gameObject.name == "ArsenalButton" ) {
			Manager_Instance.Instance.manager_ngui.Arsenal();
		}
		else if( gameObject.name == "ShopButton" ) {
			Manager_Instance.Instance.manager_ngui.Shop();
		}
		else if( gameObject.name == "OptionButton" ) {
			Manager_Instance.Instance.manager_ngui.Option();
		}
		else if( gameObject.name == "RankingButton" ) {
			GameCenter.ShowLeaderBoard();
		}
		else if( gameObject.name == "ShareButton" ) {
			// The share text puts the best score in front of a fixed message, and a store link is
			// passed as the second argument to SPShareUtility.ShareMedia.
			SPShareUtility.ShareMedia( Manager_PlayerPrefs.Instance.BastGameScore.ToString( ) + " : This is my new best score from Battle Swag! \n " +
				"Can you beat it? " , "https://play.google.com/store/apps/details?id=com.DaldeLor.BattleSwag" );
		}
		else if( gameObject.name == "OpenResetButton" ) {
			Manager_Instance.Instance.manager_ngui.OpenResetPopup();
		}
		
		
		// 커멘더 버튼 전용
		if( gameObject.name == "Skill1Sprite" ) {
			// Commander skill selection, zero-based: Skill1Sprite gives 0 and Skill5Sprite gives
			// 4. The item-selection chain near the end of this method tests the same five names
			// again and assigns the same values.
			UI_Commander.SelectCommanderSkill = 0;
		}
		else if( gameObject.name == "Skill2Sprite" ) {
			UI_Commander.SelectCommanderSkill = 1;
		}
		else if( gameObject.name == "Skill3Sprite" ) {
			UI_Commander.SelectCommanderSkill = 2;
		}
		else if( gameObject.name == "Skill4Sprite" ) {
			UI_Commander.SelectCommanderSkill = 3;
		}
		else if( gameObject.name == "Skill5Sprite" ) {
			UI_Commander.SelectCommanderSkill = 4;
		}
		else if( gameObject.name == "Skill1InfoButton" ) {
			// Fills the sibling SkillInfoLabel with an English description through three lookups.
			// The grandparent's UI_EquipInfo.ItemInfoindex picks an owned commander in
			// CommanderItem. That commander's Skill1 is a key into the skill table, and the skill
			// row's StringID is a key into the string table, whose Desc_EN is shown. The next four
			// branches differ only in the Skill field they read.
			transform.parent.FindChild("SkillInfoLabel").GetComponent<UILabel>().text = Manager_CSV.Instance.CSVParser_String_TB._DataMap
				[Manager_CSV.Instance.CSVParser_Skill_TB._DataMap[Manager_PlayerPrefs.Instance.CommanderItem[transform.parent.parent.GetComponent<UI_EquipInfo>().ItemInfoindex].Skill1].StringID].Desc_EN;
		}
		else if( gameObject.name == "Skill2InfoButton" ) {
			transform.parent.FindChild("SkillInfoLabel").GetComponent<UILabel>().text = Manager_CSV.Instance.CSVParser_String_TB._DataMap
				[Manager_CSV.Instance.CSVParser_Skill_TB._DataMap[Manager_PlayerPrefs.Instance.CommanderItem[transform.parent.parent.GetComponent<UI_EquipInfo>().ItemInfoindex].Skill2].StringID].Desc_EN;
		}
		else if( gameObject.name == "Skill3InfoButton" ) {
			transform.parent.FindChild("SkillInfoLabel").GetComponent<UILabel>().text = Manager_CSV.Instance.CSVParser_String_TB._DataMap
				[Manager_CSV.Instance.CSVParser_Skill_TB._DataMap[Manager_PlayerPrefs.Instance.CommanderItem[transform.parent.parent.GetComponent<UI_EquipInfo>().ItemInfoindex].Skill3].StringID].Desc_EN;
		}
		else if( gameObject.name == "Skill4InfoButton" ) {
			transform.parent.FindChild("SkillInfoLabel").GetComponent<UILabel>().text = Manager_CSV.Instance.CSVParser_String_TB._DataMap
				[Manager_CSV.Instance.CSVParser_Skill_TB._DataMap[Manager_PlayerPrefs.Instance.CommanderItem[transform.parent.parent.GetComponent<UI_EquipInfo>().ItemInfoindex].Skill4].StringID].Desc_EN;
		}
		else if( gameObject.name == "Skill5InfoButton" ) {
			transform.parent.FindChild("SkillInfoLabel").GetComponent<UILabel>().text = Manager_CSV.Instance.CSVParser_String_TB._DataMap
				[Manager_CSV.Instance.CSVParser_Skill_TB._DataMap[Manager_PlayerPrefs.Instance.CommanderItem[transform.parent.parent.GetComponent<UI_EquipInfo>().ItemInfoindex].Skill5].StringID].Desc_EN;
		}
		

		// Each SkillButton checks its own cooldown on the parent's UI_Skillprogress. It calls
		// ResetSkillTemp with a zero-based index (SkillButton1 gives 0) only when that cooldown is
		// at or below zero; a press during cooldown does nothing more than the click sound.
		if( gameObject.name == "SkillButton1" ) {
			if ( transform.parent.GetComponent<UI_Skillprogress>().Skill1CoolTime <= 0f ) {
				transform.parent.GetComponent<UI_Skillprogress>().ResetSkillTemp(0);
			}
		}
		else if( gameObject.name == "SkillButton2" ) {
			if ( transform.parent.GetComponent<UI_Skillprogress>().Skill2CoolTime <= 0f ) {
				transform.parent.GetComponent<UI_Skillprogress>().ResetSkillTemp(1);
			}
		}
		else if( gameObject.name == "SkillButton3" ) {
			if ( transform.parent.GetComponent<UI_Skillprogress>().Skill3CoolTime <= 0f ) {
				transform.parent.GetComponent<UI_Skillprogress>().ResetSkillTemp(2);
			}
		}
		else if( gameObject.name == "SkillButton4" ) {
			if ( transform.parent.GetComponent<UI_Skillprogress>().Skill4CoolTime <= 0f ) {
				transform.parent.GetComponent<UI_Skillprogress>().ResetSkillTemp(3);
			}
		}
		else if( gameObject.name == "SkillButton5" ) {
			if ( transform.parent.GetComponent<UI_Skillprogress>().Skill5CoolTime <= 0f ) {
				transform.parent.GetComponent<UI_Skillprogress>().ResetSkillTemp(4);
			}
		}
		else if( gameObject.name == "TankSelectButton" ) {
			Manager_Instance.Instance.SlotTankSet();
		}
		else if( gameObject.name == "BuySlotButton" ) {
			Manager_Instance.Instance.BuySlot();			
		}
		else if( gameObject.name == "UpgradeSelectButton" ) {
			Manager_Instance.Instance.manager_ngui.UpgradeSelect();
		}
		// 업그레이드 메뉴 전용 버튼		
		else if( gameObject.name == "UpgradeButton" ) {
			// SelectItemIndex is a static that the Upgrade*Button branches and FinalSellButton
			// later use to index Equititem. It is stored here before UpgradeRangeSet and Upgrade
			// are called.
			Manager_PlayerPrefs.SelectItemIndex = transform.parent.GetComponent<UI_EquipInfo>().ItemInfoindex;
			Manager_PlayerPrefs.Instance.UpgradeRangeSet();
			Manager_Instance.Instance.manager_ngui.Upgrade();
		}
		else if( gameObject.name == "CustomizingButton" ) {
			Manager_Instance.Instance.manager_ngui.Customizing();
		}

		// 상점 메뉴 전용 버튼
		else if( gameObject.name == "ItemBuyButton" ) {
			// Shop purchase, split by the parent's ItemInfo.ItemType: "ItemType_Commander" takes
			// the first branch, and any type other than that and "ItemType_Cash" falls to the last
			// branch as a countable item.
			if( transform.parent.GetComponent<UI_ItemInfo>().ItemInfo.ItemType == "ItemType_Commander" ) {
				// Before any charge, looks for an owned commander whose item-table Name_EN equals
				// the Name_EN of the row named by this button's UI_CommanderItemIndex. The match
				// is by display name, so two rows sharing a Name_EN count as the same commander.
				// On a match, that commander is equipped on the current tank, the list refreshes,
				// and the method returns without spending gold or reaching later chains.
				foreach( KeyValuePair<int, Manager_PlayerPrefs.Commander> Commando in Manager_PlayerPrefs.Instance.CommanderItem ) {
					if( Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Commando.Value.name].Name_EN == Manager_CSV.Instance.CSVParser_Item_TB._DataMap[GetComponent<UI_CommanderItemIndex>().CommanderItemIndex].Name_EN ) {
						// EquitCommander gets the owned commander's Index cast to int, not the
						// CommanderItem key. SetCommander then attaches it under the Parts_Body
						// found in the player tank.
						Manager_PlayerPrefs.Instance.NowTankInfo().EquitCommander = ( int ) Commando.Value.Index;
						Manager_Instance.Instance.SetCommander(Manager_PlayerPrefs.Instance.NowTankInfo().EquitCommander, 
							                                    Manager_Instance.Instance.PlayerTank.transform.GetComponentInChildren<Parts_Body>().gameObject,
						                                       true);
						UI_Item.ItemReflash();
						return;
					}
				}
				
				// Affordability is tested against the item table's Buy_Money for
				// ItemInfo.Item_IndexID, while the line below deducts ItemInfo.Buy_Money from the
				// parent's UI_ItemInfo.
				if( Manager_PlayerPrefs.Instance.Gold >= Manager_CSV.Instance.CSVParser_Item_TB._DataMap[transform.parent.GetComponent<UI_ItemInfo>().ItemInfo.Item_IndexID].Buy_Money ) {
					Manager_PlayerPrefs.Instance.Gold -= transform.parent.GetComponent<UI_ItemInfo>().ItemInfo.Buy_Money;
					// The new commander's status type and status value come from the commander
					// table row keyed by the item row's ItemType_Variable1. The remaining
					// arguments are five null/1 pairs followed by "N/A".
					Manager_PlayerPrefs.Instance.CommanderSet(GetComponent<UI_CommanderItemIndex>().CommanderItemIndex, Manager_CSV.Instance.CSVParser_Cd_TB._DataMap[Manager_CSV.Instance.CSVParser_Item_TB._DataMap[GetComponent<UI_CommanderItemIndex>().CommanderItemIndex].ItemType_Variable1].StatusType,										   Manager_CSV.Instance.CSVParser_Cd_TB._DataMap[Manager_CSV.Instance.CSVParser_Item_TB._DataMap[GetComponent<UI_CommanderItemIndex>().CommanderItemIndex].ItemType_Variable1].Status,
					                                          null, 1, null, 1, null, 1, null, 1, null, 1, "N/A");
					UI_Item.ItemReflash();
				}
				else {
					UI_LabelPopup.WarningNumber = 189;
				}
			}
			else if( transform.parent.GetComponent<UI_ItemInfo>().ItemInfo.ItemType == "ItemType_Cash" ) {
			}
			else {
				if( Manager_PlayerPrefs.Instance.Gold >= Manager_CSV.Instance.CSVParser_Item_TB._DataMap[transform.parent.GetComponent<UI_ItemInfo>().ItemInfo.Item_IndexID].Buy_Money ) {
					Manager_PlayerPrefs.Instance.Gold -= transform.parent.GetComponent<UI_ItemInfo>().ItemInfo.Buy_Money;
					int temp;
					// When ItemType_Variable2 is "N/A", the item counts itself, and ItemHave under
					// its own id goes up by one.
					if( Manager_CSV.Instance.CSVParser_Item_TB._DataMap[transform.parent.GetComponent<UI_ItemInfo>().ItemInfo.Item_IndexID].ItemType_Variable2 == "N/A") {
						temp = Manager_PlayerPrefs.Instance.ItemHave[transform.parent.GetComponent<UI_ItemInfo>().ItemInfo.Item_IndexID];
						Manager_PlayerPrefs.Instance.ItemHave[transform.parent.GetComponent<UI_ItemInfo>().ItemInfo.Item_IndexID] = ++temp;
					}
					else {
						// Otherwise Variable2 names the ItemHave key to add to, and Variable1,
						// parsed with Convert.ToInt32, is the amount. For example, a row with
						// Variable2 "X" and Variable1 "5" adds 5 to ItemHave["X"]. A Variable1
						// that is not an integer string makes Convert.ToInt32 throw
						// FormatException.
						temp = Manager_PlayerPrefs.Instance.ItemHave[Manager_CSV.Instance.CSVParser_Item_TB._DataMap[transform.parent.GetComponent<UI_ItemInfo>().ItemInfo.Item_IndexID].ItemType_Variable2];
						Manager_PlayerPrefs.Instance.ItemHave[Manager_CSV.Instance.CSVParser_Item_TB._DataMap[transform.parent.GetComponent<UI_ItemInfo>().ItemInfo.Item_IndexID].ItemType_Variable2] = temp + Convert.ToInt32(Manager_CSV.Instance.CSVParser_Item_TB._DataMap[transform.parent.GetComponent<UI_ItemInfo>().ItemInfo.Item_IndexID].ItemType_Variable1);
					}
					// Only the static flag is raised here; no label is redrawn by this handler.
					UI_Label.Reflash = true;
				}
				else {
					UI_LabelPopup.WarningNumber = 189;
				}
			}
		}
		else if( gameObject.name == "ItemInfoButton" ) {
			// ItemInfoButton shows the sibling ItemInfoPanelButton, and a click on that panel
			// hides it again in the next branch.
			transform.parent.FindChild("ItemInfoPanelButton").gameObject.SetActive(true);
		}
		else if( gameObject.name == "ItemInfoPanelButton" ) {
			gameObject.SetActive(false);
		}

		// 가렛 메뉴 전용 버튼
		else if( gameObject.name == "UpgradeArmorButton" ) {
			// Armor upgrade for the equipment at SelectItemIndex. The level must be below
			// AbleArmorUpgradeRange, or warning 192 is set. The price row key is "Item_Up_By_D" +
			// FrontZero + level, which pads the level to five digits behind a leading 1: level 7
			// gives "Item_Up_By_D10007", 42 gives "Item_Up_By_D10042" and 123 gives
			// "Item_Up_By_D10123". The HP, damage, range and rate-of-fire branches follow the same
			// pattern with leading digits 2 to 5.
			if( Manager_PlayerPrefs.Instance.AbleArmorUpgradeRange > Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].Armorupgrade ) {
				if( Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].Armorupgrade < 10 ) {
					FrontZero = "1000";
				}
				else if( Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].Armorupgrade < 100 ) {
					FrontZero = "100";
				}
				else if( Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].Armorupgrade < 1000 ) {
					FrontZero = "10";
				}
				else if( Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].Armorupgrade < 10000 ) {
					FrontZero = "1";
				}
				if( Manager_PlayerPrefs.Instance.Gold >= Manager_CSV.Instance.CSVParser_Item_TB._DataMap["Item_Up_By_D" + FrontZero + Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].Armorupgrade.ToString()].Buy_Money ) {
					Manager_PlayerPrefs.Instance.Gold -= Manager_CSV.Instance.CSVParser_Item_TB._DataMap["Item_Up_By_D" + FrontZero + Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].Armorupgrade.ToString()].Buy_Money;
					
					// Gold is deducted first, then the entry is read into a local, its level is
					// raised by one and it is stored back at SelectItemIndex. After that, BodySet
					// is called on the player tank's Tank_Player.
					Manager_PlayerPrefs.Equip tempEquip = Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex];
					tempEquip.Armorupgrade++;
					Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex] = tempEquip;
					Manager_Instance.Instance.PlayerTank.GetComponent<Tank_Player>().BodySet();
				}
				else {
					UI_LabelPopup.WarningNumber = 189;
				}
			}
			else {
				UI_LabelPopup.WarningNumber = 192;
			}
		}
		else if( gameObject.name == "UpgradeHPButton" ) {
			// Same flow as armor with the "Item_Up_By_H" stem and leading digit 2, so HP level 7
			// reads row "Item_Up_By_H20007".
			if( Manager_PlayerPrefs.Instance.AbleHPUpgradeRange > Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].HPupgrade ) {
				if( Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].HPupgrade < 10 ) {
					FrontZero = "2000";
				}
				else if( Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].HPupgrade < 100 ) {
					FrontZero = "200";
				}
				else if( Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].HPupgrade < 1000 ) {
					FrontZero = "20";
				}
				else if( Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].HPupgrade < 10000 ) {
					FrontZero = "2";
				}
				if( Manager_PlayerPrefs.Instance.Gold >= Manager_CSV.Instance.CSVParser_Item_TB._DataMap["Item_Up_By_H" + FrontZero + Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].HPupgrade.ToString()].Buy_Money ) {
					Manager_PlayerPrefs.Instance.Gold -= Manager_CSV.Instance.CSVParser_Item_TB._DataMap["Item_Up_By_H" + FrontZero + Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].HPupgrade.ToString()].Buy_Money;
					
					Manager_PlayerPrefs.Equip tempEquip = Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex];
					tempEquip.HPupgrade++;
					Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex] = tempEquip;
					Manager_Instance.Instance.PlayerTank.GetComponent<Tank_Player>().BodySet();
				}
				else {
					UI_LabelPopup.WarningNumber = 189;
				}
			}
			else {
				UI_LabelPopup.WarningNumber = 192;
			}
		}
		else if( gameObject.name == "UpgradeDamageButton" ) {
			// Damage upgrade with the "Item_Up_Tr_D" stem and leading digit 3 (level 42 reads
			// "Item_Up_Tr_D30042"). Unlike the two body upgrades, it refreshes a weapon part
			// afterwards instead of the body.
			if( Manager_PlayerPrefs.Instance.AbleDamageUpgradeRange > Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].Damageupgrade ) {
				if( Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].Damageupgrade < 10 ) {
					FrontZero = "3000";
				}
				else if( Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].Damageupgrade < 100 ) {
					FrontZero = "300";
				}
				else if( Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].Damageupgrade < 1000 ) {
					FrontZero = "30";
				}
				else if( Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].Damageupgrade < 10000 ) {
					FrontZero = "3";
				}
				if( Manager_PlayerPrefs.Instance.Gold >= Manager_CSV.Instance.CSVParser_Item_TB._DataMap["Item_Up_Tr_D" + FrontZero + Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].Damageupgrade.ToString()].Buy_Money ) {
					Manager_PlayerPrefs.Instance.Gold -= Manager_CSV.Instance.CSVParser_Item_TB._DataMap["Item_Up_Tr_D" + FrontZero + Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].Damageupgrade.ToString()].Buy_Money;

					Manager_PlayerPrefs.Equip tempEquip = Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex];
					tempEquip.Damageupgrade++;
					Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex] = tempEquip;
					// Finds the slot on the current tank that holds the upgraded item by comparing
					// SelectItemIndex with EquitTurret1 to 5 and then EquitMachineGun1 to 3, and
					// rebuilds only the first match. If the item is not fitted to the current
					// tank, no part is rebuilt, but the new level stays in Equititem.
					if( Manager_PlayerPrefs.SelectItemIndex == Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret1 ) {
						Manager_Instance.Instance.PlayerTank.GetComponent<Tank_Player>().Turret1Set();
					}
					else if( Manager_PlayerPrefs.SelectItemIndex == Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret2 ) {
						Manager_Instance.Instance.PlayerTank.GetComponent<Tank_Player>().Turret2Set();
					}
					else if( Manager_PlayerPrefs.SelectItemIndex == Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret3 ) {
						Manager_Instance.Instance.PlayerTank.GetComponent<Tank_Player>().Turret3Set();
					}
					else if( Manager_PlayerPrefs.SelectItemIndex == Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret4 ) {
						Manager_Instance.Instance.PlayerTank.GetComponent<Tank_Player>().Turret4Set();
					}
					else if( Manager_PlayerPrefs.SelectItemIndex == Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret5 ) {
						Manager_Instance.Instance.PlayerTank.GetComponent<Tank_Player>().Turret5Set();
					}
					else if( Manager_PlayerPrefs.SelectItemIndex == Manager_PlayerPrefs.Instance.NowTankInfo().EquitMachineGun1 ) {
						Manager_Instance.Instance.PlayerTank.GetComponent<Tank_Player>().Gun1Set();
					}
					else if( Manager_PlayerPrefs.SelectItemIndex == Manager_PlayerPrefs.Instance.NowTankInfo().EquitMachineGun2 ) {
						Manager_Instance.Instance.PlayerTank.GetComponent<Tank_Player>().Gun2Set();
					}
					else if( Manager_PlayerPrefs.SelectItemIndex == Manager_PlayerPrefs.Instance.NowTankInfo().EquitMachineGun3 ) {
						Manager_Instance.Instance.PlayerTank.GetComponent<Tank_Player>().Gun3Set();
					}
				}
				else {
					UI_LabelPopup.WarningNumber = 189;
				}
			}
			else {
				UI_LabelPopup.WarningNumber = 192;
			}
		}
		else if( gameObject.name == "UpgradeRangeButton" ) {
			// Range upgrade with the "Item_Up_Tr_R" stem and leading digit 4, followed by the same
			// slot search as the damage upgrade.
			if( Manager_PlayerPrefs.Instance.AbleRangeUpgradeRange > Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].Rangeupgrade ) {
				if( Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].Rangeupgrade < 10 ) {
					FrontZero = "4000";
				}
				else if( Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].Rangeupgrade < 100 ) {
					FrontZero = "400";
				}
				else if( Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].Rangeupgrade < 1000 ) {
					FrontZero = "40";
				}
				else if( Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].Rangeupgrade < 10000 ) {
					FrontZero = "4";
				}
				if( Manager_PlayerPrefs.Instance.Gold >= Manager_CSV.Instance.CSVParser_Item_TB._DataMap["Item_Up_Tr_R" + FrontZero + Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].Rangeupgrade.ToString()].Buy_Money ) {
					Manager_PlayerPrefs.Instance.Gold -= Manager_CSV.Instance.CSVParser_Item_TB._DataMap["Item_Up_Tr_R" + FrontZero + Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].Rangeupgrade.ToString()].Buy_Money;
					
					Manager_PlayerPrefs.Equip tempEquip = Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex];
					tempEquip.Rangeupgrade++;
					Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex] = tempEquip;
					
					if( Manager_PlayerPrefs.SelectItemIndex == Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret1 ) {
						Manager_Instance.Instance.PlayerTank.GetComponent<Tank_Player>().Turret1Set();
					}
					else if( Manager_PlayerPrefs.SelectItemIndex == Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret2 ) {
						Manager_Instance.Instance.PlayerTank.GetComponent<Tank_Player>().Turret2Set();
					}
					else if( Manager_PlayerPrefs.SelectItemIndex == Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret3 ) {
						Manager_Instance.Instance.PlayerTank.GetComponent<Tank_Player>().Turret3Set();
					}
					else if( Manager_PlayerPrefs.SelectItemIndex == Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret4 ) {
						Manager_Instance.Instance.PlayerTank.GetComponent<Tank_Player>().Turret4Set();
					}
					else if( Manager_PlayerPrefs.SelectItemIndex == Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret5 ) {
						Manager_Instance.Instance.PlayerTank.GetComponent<Tank_Player>().Turret5Set();
					}
					else if( Manager_PlayerPrefs.SelectItemIndex == Manager_PlayerPrefs.Instance.NowTankInfo().EquitMachineGun1 ) {
						Manager_Instance.Instance.PlayerTank.GetComponent<Tank_Player>().Gun1Set();
					}
					else if( Manager_PlayerPrefs.SelectItemIndex == Manager_PlayerPrefs.Instance.NowTankInfo().EquitMachineGun2 ) {
						Manager_Instance.Instance.PlayerTank.GetComponent<Tank_Player>().Gun2Set();
					}
					else if( Manager_PlayerPrefs.SelectItemIndex == Manager_PlayerPrefs.Instance.NowTankInfo().EquitMachineGun3 ) {
						Manager_Instance.Instance.PlayerTank.GetComponent<Tank_Player>().Gun3Set();
					}
				}
				else {
					UI_LabelPopup.WarningNumber = 189;
				}
			}
			else {
				UI_LabelPopup.WarningNumber = 192;
			}
		}
		else if( gameObject.name == "UpgradeRateOfFireButton" ) {
			// Rate-of-fire upgrade with the "Item_Up_Tr_F" stem and leading digit 5 (level 9 reads
			// "Item_Up_Tr_F50009"), followed by the same slot search.
			if( Manager_PlayerPrefs.Instance.AbleRateOfFireUpgradeRange > Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].RateOfFireupgrade ) {
				if( Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].RateOfFireupgrade < 10 ) {
					FrontZero = "5000";
				}
				else if( Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].RateOfFireupgrade < 100 ) {
					FrontZero = "500";
				}
				else if( Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].RateOfFireupgrade < 1000 ) {
					FrontZero = "50";
				}
				else if( Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].RateOfFireupgrade < 10000 ) {
					FrontZero = "5";
				}
				if( Manager_PlayerPrefs.Instance.Gold >= Manager_CSV.Instance.CSVParser_Item_TB._DataMap["Item_Up_Tr_F" + FrontZero + Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].RateOfFireupgrade.ToString()].Buy_Money ) {
					Manager_PlayerPrefs.Instance.Gold -= Manager_CSV.Instance.CSVParser_Item_TB._DataMap["Item_Up_Tr_F" + FrontZero + Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].RateOfFireupgrade.ToString()].Buy_Money;
					
					Manager_PlayerPrefs.Equip tempEquip = Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex];
					tempEquip.RateOfFireupgrade++;
					Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex] = tempEquip;
					
					if( Manager_PlayerPrefs.SelectItemIndex == Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret1 ) {
						Manager_Instance.Instance.PlayerTank.GetComponent<Tank_Player>().Turret1Set();
					}
					else if( Manager_PlayerPrefs.SelectItemIndex == Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret2 ) {
						Manager_Instance.Instance.PlayerTank.GetComponent<Tank_Player>().Turret2Set();
					}
					else if( Manager_PlayerPrefs.SelectItemIndex == Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret3 ) {
						Manager_Instance.Instance.PlayerTank.GetComponent<Tank_Player>().Turret3Set();
					}
					else if( Manager_PlayerPrefs.SelectItemIndex == Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret4 ) {
						Manager_Instance.Instance.PlayerTank.GetComponent<Tank_Player>().Turret4Set();
					}
					else if( Manager_PlayerPrefs.SelectItemIndex == Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret5 ) {
						Manager_Instance.Instance.PlayerTank.GetComponent<Tank_Player>().Turret5Set();
					}
					else if( Manager_PlayerPrefs.SelectItemIndex == Manager_PlayerPrefs.Instance.NowTankInfo().EquitMachineGun1 ) {
						Manager_Instance.Instance.PlayerTank.GetComponent<Tank_Player>().Gun1Set();
					}
					else if( Manager_PlayerPrefs.SelectItemIndex == Manager_PlayerPrefs.Instance.NowTankInfo().EquitMachineGun2 ) {
						Manager_Instance.Instance.PlayerTank.GetComponent<Tank_Player>().Gun2Set();
					}
					else if( Manager_PlayerPrefs.SelectItemIndex == Manager_PlayerPrefs.Instance.NowTankInfo().EquitMachineGun3 ) {
						Manager_Instance.Instance.PlayerTank.GetComponent<Tank_Player>().Gun3Set();
					}
				}
				else {
					UI_LabelPopup.WarningNumber = 189;
				}
			}
			else {
				UI_LabelPopup.WarningNumber = 192;
			}
		}
		// 페이지 닷
		else if( gameObject.name == "Dot" ) {
			transform.parent.GetComponent<UI_PageDot>().ClickPageDot(gameObject);
		}		
		
		// 커스터마이징 메뉴 버튼
		else if( gameObject.name == "CustomizingBodyButton" ) {
			// Customizing buttons store the slot being edited in the static NowGarageParamater and
			// open the equip list. EquitButton later switches on that same value to decide where
			// the chosen item goes, so a customizing button has to be pressed before EquitButton.
			Manager_NGUI.NowGarageParamater = Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_BODY;
			Manager_Instance.Instance.manager_ngui.Equip();
		}
		else if( gameObject.name == "CustomizingTurret1Button" ) {
			Manager_NGUI.NowGarageParamater = Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_TURRET1;
			Manager_Instance.Instance.manager_ngui.Equip();
		}
		else if( gameObject.name == "CustomizingTurret2Button" ) {
			// Turret slots fill in order. Turret2 can be edited only when Turret1 is equipped (not
			// -1), otherwise warning 88 is set. It is also refused with warning 85 when Turret1's
			// TurretType is "TrType_AntiAir", a value reached through
			// Equititem[EquitTurret1].name, then the item table's ItemType_Variable1, then the
			// turret table. Turrets 3 to 5 check the slot below them the same way.
			if( Manager_PlayerPrefs.Instance.localTank[Manager_PlayerPrefs.Instance.NowTank].EquitTurret1 != -1 ) {
				if( Manager_CSV.Instance.CSVParser_Turret_TB._DataMap[Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.localTank[Manager_PlayerPrefs.Instance.NowTank].EquitTurret1].name].ItemType_Variable1].TurretType == "TrType_AntiAir" ) {
					UI_LabelPopup.WarningNumber = 85;
				}
				else {
					Manager_NGUI.NowGarageParamater = Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_TURRET2;
					Manager_Instance.Instance.manager_ngui.Equip();
				}
			}
			else {
				UI_LabelPopup.WarningNumber = 88;
			}
		}
		else if( gameObject.name == "CustomizingTurret3Button" ) {
			if( Manager_PlayerPrefs.Instance.localTank[Manager_PlayerPrefs.Instance.NowTank].EquitTurret2 != -1 ) {
				if( Manager_CSV.Instance.CSVParser_Turret_TB._DataMap[Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.localTank[Manager_PlayerPrefs.Instance.NowTank].EquitTurret2].name].ItemType_Variable1].TurretType == "TrType_AntiAir" ) {
					UI_LabelPopup.WarningNumber = 85;
				}
				else {
					Manager_NGUI.NowGarageParamater = Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_TURRET3;
					Manager_Instance.Instance.manager_ngui.Equip();
				}
			}
			else {
				UI_LabelPopup.WarningNumber = 88;
			}
		}
		else if( gameObject.name == "CustomizingTurret4Button" ) {
			if( Manager_PlayerPrefs.Instance.localTank[Manager_PlayerPrefs.Instance.NowTank].EquitTurret3 != -1 ) {
				if( Manager_CSV.Instance.CSVParser_Turret_TB._DataMap[Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.localTank[Manager_PlayerPrefs.Instance.NowTank].EquitTurret3].name].ItemType_Variable1].TurretType == "TrType_AntiAir" ) {
					UI_LabelPopup.WarningNumber = 85;
				}
				else {
					Manager_NGUI.NowGarageParamater = Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_TURRET4;
					Manager_Instance.Instance.manager_ngui.Equip();
				}
			}
			else {
				UI_LabelPopup.WarningNumber = 88;
			}
		}
		else if( gameObject.name == "CustomizingTurret5Button" ) {
			if( Manager_PlayerPrefs.Instance.localTank[Manager_PlayerPrefs.Instance.NowTank].EquitTurret4 != -1 ) {
				if( Manager_CSV.Instance.CSVParser_Turret_TB._DataMap[Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.localTank[Manager_PlayerPrefs.Instance.NowTank].EquitTurret4].name].ItemType_Variable1].TurretType == "TrType_AntiAir" ) {
					UI_LabelPopup.WarningNumber = 85;
				}
				else {
					Manager_NGUI.NowGarageParamater = Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_TURRET5;
					Manager_Instance.Instance.manager_ngui.Equip();
				}
			}
			else {
				UI_LabelPopup.WarningNumber = 88;
			}
		}
		
		else if( gameObject.name == "CustomizingCommanderButton" ) {
			Manager_NGUI.NowGarageParamater = Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_COMMANDO;
			Manager_Instance.Instance.manager_ngui.Equip();
		}
		else if( gameObject.name == "CustomizingMachineGun1Button" ) {
			Manager_NGUI.NowGarageParamater = Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_MG1;
			Manager_Instance.Instance.manager_ngui.Equip();
		}
		else if( gameObject.name == "CustomizingMachineGun2Button" ) {
			Manager_NGUI.NowGarageParamater = Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_MG2;
			Manager_Instance.Instance.manager_ngui.Equip();
		}
		else if( gameObject.name == "CustomizingMachineGun3Button" ) {
			Manager_NGUI.NowGarageParamater = Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_MG3;
			Manager_Instance.Instance.manager_ngui.Equip();
		}
		else if( gameObject.name == "CustomizingFlag1Button" ) {
			Manager_NGUI.NowGarageParamater = Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_FLAG1;
			Manager_Instance.Instance.manager_ngui.Equip();
		}
		else if( gameObject.name == "CustomizingFlag2Button" ) {
			Manager_NGUI.NowGarageParamater = Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_FLAG2;
			Manager_Instance.Instance.manager_ngui.Equip();
		}
		else if( gameObject.name == "CustomizingFlag3Button" ) {
			Manager_NGUI.NowGarageParamater = Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_FLAG3;
			Manager_Instance.Instance.manager_ngui.Equip();
		}
		// 장착버튼
		else if( gameObject.name == "EquitButton" ) {
			// Applies the parent UI_EquipInfo's item to the slot chosen by NowGarageParamater, in
			// three ways. Body and commander change only when a different item is picked. Turret1
			// is set every time. Turrets 2 to 5, machine guns and flags toggle: picking the item
			// already in the slot sets the slot to -1 and destroys its part object.
			switch( Manager_NGUI.NowGarageParamater ) {
			case Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_BODY :
				if( Manager_PlayerPrefs.Instance.NowTankInfo().EquitBody != transform.parent.GetComponent<UI_EquipInfo>().ItemInfoindex ) {
					Manager_PlayerPrefs.Instance.NowTankInfo().EquitBody = transform.parent.GetComponent<UI_EquipInfo>().ItemInfoindex;
					Manager_Instance.Instance.SetBody( Manager_PlayerPrefs.Instance.NowTankInfo().EquitBody, Manager_Instance.Instance.PlayerTank.gameObject );
				}
				break;
			case Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_TURRET1 :
				Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret1 = transform.parent.GetComponent<UI_EquipInfo>().ItemInfoindex;
				// Turret1 has no removal path and is re-attached even when the same item is chosen
				// again.
				Manager_Instance.Instance.SetTurret1( Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret1, Manager_Instance.Instance.PlayerTank.transform.GetComponentInChildren<Parts_Body>().gameObject, true);
				break;
			case Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_TURRET2 :
				// A turret can be removed only from the top of the stack: Turret2 is cleared only
				// while Turret3 is -1, otherwise choosing the same item re-sets it. After the part
				// is destroyed, Tank_Commando moves to the TurretPoint child of Tank_Turret1,
				// which has to exist at that point.
				if( Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret3 == -1 && Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret2 == transform.parent.GetComponent<UI_EquipInfo>().ItemInfoindex ) {
					Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret2 = -1;
					Destroy(Manager_Instance.Instance.PlayerTank.GetComponent<Tank_Player>().Tank_Turret2);
					Manager_Instance.Instance.PlayerTank.GetComponent<Tank_Player>().Tank_Commando.transform.position = 
                        Manager_Instance.Instance.PlayerTank.GetComponent<Tank_Player>().Tank_Turret1.transform.FindChild("TurretPoint").transform.position;
				}
				else {
					Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret2 = transform.parent.GetComponent<UI_EquipInfo>().ItemInfoindex;
					Manager_Instance.Instance.SetTurret2( Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret2, Manager_Instance.Instance.PlayerTank.transform.GetComponentInChildren<Parts_Body>().gameObject, true);
				}
				break;
			case Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_TURRET3 :
				if( Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret4 == -1 && Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret3 == transform.parent.GetComponent<UI_EquipInfo>().ItemInfoindex ) {
					Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret3 = -1;
					Destroy(Manager_Instance.Instance.PlayerTank.GetComponent<Tank_Player>().Tank_Turret3);
					Manager_Instance.Instance.PlayerTank.GetComponent<Tank_Player>().Tank_Commando.transform.position = 
                        Manager_Instance.Instance.PlayerTank.GetComponent<Tank_Player>().Tank_Turret2.transform.FindChild("TurretPoint").transform.position;
				}
				else {
					Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret3 = transform.parent.GetComponent<UI_EquipInfo>().ItemInfoindex;
					Manager_Instance.Instance.SetTurret3( Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret3, Manager_Instance.Instance.PlayerTank.transform.GetComponentInChildren<Parts_Body>().gameObject, true);
				}
				break;
			case Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_TURRET4 :
				if( Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret5 == -1 && Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret4 == transform.parent.GetComponent<UI_EquipInfo>().ItemInfoindex ) {
					Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret4 = -1;
					Destroy(Manager_Instance.Instance.PlayerTank.GetComponent<Tank_Player>().Tank_Turret4);
					Manager_Instance.Instance.PlayerTank.GetComponent<Tank_Player>().Tank_Commando.transform.position = 
					    Manager_Instance.Instance.PlayerTank.GetComponent<Tank_Player>().Tank_Turret3.transform.FindChild("TurretPoint").transform.position;
				}
				else {
					Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret4 = transform.parent.GetComponent<UI_EquipInfo>().ItemInfoindex;
					Manager_Instance.Instance.SetTurret4( Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret4, Manager_Instance.Instance.PlayerTank.transform.GetComponentInChildren<Parts_Body>().gameObject, true);
				}
				break;
			case Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_TURRET5 :
				// Turret5 has no slot above it, so it toggles on equality alone, and the commander
				// drops to Turret4's TurretPoint.
				if( Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret5 == transform.parent.GetComponent<UI_EquipInfo>().ItemInfoindex ) {
					Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret5 = -1;
					Destroy(Manager_Instance.Instance.PlayerTank.GetComponent<Tank_Player>().Tank_Turret5);
					Manager_Instance.Instance.PlayerTank.GetComponent<Tank_Player>().Tank_Commando.transform.position = 
                        Manager_Instance.Instance.PlayerTank.GetComponent<Tank_Player>().Tank_Turret4.transform.FindChild("TurretPoint").transform.position;
				}
				else {
					Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret5 = transform.parent.GetComponent<UI_EquipInfo>().ItemInfoindex;
					Manager_Instance.Instance.SetTurret5( Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret5, Manager_Instance.Instance.PlayerTank.transform.GetComponentInChildren<Parts_Body>().gameObject, true);
				}
				break;
				
			case Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_COMMANDO :
				// Choosing the commander that is already equipped leaves it in place; there is no
				// way to empty this slot here.
				if( Manager_PlayerPrefs.Instance.NowTankInfo().EquitCommander != transform.parent.GetComponent<UI_EquipInfo>().ItemInfoindex ) {
					Manager_PlayerPrefs.Instance.NowTankInfo().EquitCommander = transform.parent.GetComponent<UI_EquipInfo>().ItemInfoindex;
					Manager_Instance.Instance.SetCommander( Manager_PlayerPrefs.Instance.NowTankInfo().EquitCommander, Manager_Instance.Instance.PlayerTank.transform.GetComponentInChildren<Parts_Body>().gameObject, true);
				}
				break;

			case Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_MG1 :
				// Machine-gun slots toggle. Selecting the gun already fitted clears the slot to -1
				// and destroys Tank_Gun1, and any other item is fitted through SetMG1. Guns 2 and
				// 3 work the same way.
				if( Manager_PlayerPrefs.Instance.NowTankInfo().EquitMachineGun1 == transform.parent.GetComponent<UI_EquipInfo>().ItemInfoindex ) {
					Manager_PlayerPrefs.Instance.NowTankInfo().EquitMachineGun1 = -1;
					Destroy(Manager_Instance.Instance.PlayerTank.GetComponent<Tank_Player>().Tank_Gun1);
				} 
				else {
					Manager_PlayerPrefs.Instance.NowTankInfo().EquitMachineGun1 = transform.parent.GetComponent<UI_EquipInfo>().ItemInfoindex;
					Manager_Instance.Instance.SetMG1( Manager_PlayerPrefs.Instance.NowTankInfo().EquitMachineGun1, Manager_Instance.Instance.PlayerTank.transform.GetComponentInChildren<Parts_Body>().gameObject, true);
				}
				break;

			case Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_MG2 :
				if( Manager_PlayerPrefs.Instance.NowTankInfo().EquitMachineGun2 == transform.parent.GetComponent<UI_EquipInfo>().ItemInfoindex ) {
					Manager_PlayerPrefs.Instance.NowTankInfo().EquitMachineGun2 = -1;
					Destroy(Manager_Instance.Instance.PlayerTank.GetComponent<Tank_Player>().Tank_Gun2);
				}
				else {
					Manager_PlayerPrefs.Instance.NowTankInfo().EquitMachineGun2 = transform.parent.GetComponent<UI_EquipInfo>().ItemInfoindex;
					Manager_Instance.Instance.SetMG2( Manager_PlayerPrefs.Instance.NowTankInfo().EquitMachineGun2, Manager_Instance.Instance.PlayerTank.transform.GetComponentInChildren<Parts_Body>().gameObject, true);
				}
				break;
			case Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_MG3 :
				if( Manager_PlayerPrefs.Instance.NowTankInfo().EquitMachineGun3 == transform.parent.GetComponent<UI_EquipInfo>().ItemInfoindex ) {
					Manager_PlayerPrefs.Instance.NowTankInfo().EquitMachineGun3 = -1;
					Destroy(Manager_Instance.Instance.PlayerTank.GetComponent<Tank_Player>().Tank_Gun3);
				}
				else {
					Manager_PlayerPrefs.Instance.NowTankInfo().EquitMachineGun3 = transform.parent.GetComponent<UI_EquipInfo>().ItemInfoindex;
					Manager_Instance.Instance.SetMG3( Manager_PlayerPrefs.Instance.NowTankInfo().EquitMachineGun3, Manager_Instance.Instance.PlayerTank.transform.GetComponentInChildren<Parts_Body>().gameObject, true);
				}
				break;
			
			case Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_FLAG1 :
				// Flags toggle exactly like the machine guns, destroying Tank_Flag1 when the
				// fitted flag is chosen again.
				if( Manager_PlayerPrefs.Instance.NowTankInfo().EquitFlag1 == transform.parent.GetComponent<UI_EquipInfo>().ItemInfoindex ) {
					Manager_PlayerPrefs.Instance.NowTankInfo().EquitFlag1 = -1;
					Destroy(Manager_Instance.Instance.PlayerTank.GetComponent<Tank_Player>().Tank_Flag1);
				} 
				else {
					Manager_PlayerPrefs.Instance.NowTankInfo().EquitFlag1 = transform.parent.GetComponent<UI_EquipInfo>().ItemInfoindex;
					Manager_Instance.Instance.SetFlag1( Manager_PlayerPrefs.Instance.NowTankInfo().EquitFlag1, Manager_Instance.Instance.PlayerTank.transform.GetComponentInChildren<Parts_Body>().gameObject, true);
				}
				break;
			case Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_FLAG2 :
				if( Manager_PlayerPrefs.Instance.NowTankInfo().EquitFlag2 == transform.parent.GetComponent<UI_EquipInfo>().ItemInfoindex ) {
					Manager_PlayerPrefs.Instance.NowTankInfo().EquitFlag2 = -1;
					Destroy(Manager_Instance.Instance.PlayerTank.GetComponent<Tank_Player>().Tank_Flag2);
				}
				else {
					Manager_PlayerPrefs.Instance.NowTankInfo().EquitFlag2 = transform.parent.GetComponent<UI_EquipInfo>().ItemInfoindex;
					Manager_Instance.Instance.SetFlag2( Manager_PlayerPrefs.Instance.NowTankInfo().EquitFlag2, Manager_Instance.Instance.PlayerTank.transform.GetComponentInChildren<Parts_Body>().gameObject, true);
				}
				break;
			case Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_FLAG3 :
				if( Manager_PlayerPrefs.Instance.NowTankInfo().EquitFlag3 == transform.parent.GetComponent<UI_EquipInfo>().ItemInfoindex ) {
					Manager_PlayerPrefs.Instance.NowTankInfo().EquitFlag3 = -1;
					Destroy(Manager_Instance.Instance.PlayerTank.GetComponent<Tank_Player>().Tank_Flag3);
				}
				else {
					Manager_PlayerPrefs.Instance.NowTankInfo().EquitFlag3 = transform.parent.GetComponent<UI_EquipInfo>().ItemInfoindex;
					Manager_Instance.Instance.SetFlag3( Manager_PlayerPrefs.Instance.NowTankInfo().EquitFlag3, Manager_Instance.Instance.PlayerTank.transform.GetComponentInChildren<Parts_Body>().gameObject, true);
				}
				break;
			}
			// Runs after every slot case, even when nothing changed, for example when the same
			// body was picked. It raises UI_GarageTank.IsSetSelectTank and calls EquitChange on
			// the grandparent's UI_Equip.
			UI_GarageTank.IsSetSelectTank = true;
			transform.parent.parent.GetComponent<UI_Equip>().EquitChange();
		}
		else if( gameObject.name == "SellButton" ) {
			// Only records which equipment the sale refers to; FinalSellButton then sells the item
			// at this index.
			Manager_PlayerPrefs.SelectItemIndex = transform.parent.GetComponent<UI_EquipInfo>().ItemInfoindex;
		}
		// 팝업 안의 판매 버튼
		else if( gameObject.name == "FinalSellButton" ) {
			// The sale path depends on the slot last opened in customizing. For commanders,
			// SellCommanderItem is called and no gold is added in this handler. Other equipment is
			// credited its item-table Sell_Money, looked up from Equititem[SelectItemIndex].name
			// before SellEquipItem is called.
			if( Manager_NGUI.NowGarageParamater == Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_COMMANDO ) {
				Manager_PlayerPrefs.Instance.SellCommanderItem();
			}
			else {
				Manager_PlayerPrefs.Instance.Gold += Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].name].Sell_Money;
				Manager_PlayerPrefs.Instance.SellEquipItem();
			}
			// After either sale, the garage tank is rebuilt with GarageTankSet(true), the popup is
			// closed and the static UI_Equip.IsDelete is raised.
			Manager_Instance.Instance.manager_ngui.GarageTankSet(true);
			Manager_Instance.Instance.manager_ngui.ClosePopup();
			UI_Equip.IsDelete = true;
		}
		
		// 장비 설명창 버튼
		else if( gameObject.name == "EquitInfoButton" ) {
			// Slides the parent info panel left by a distance chosen from the camera aspect ratio,
			// using the accelerating form of MoveInfo at speed 5. Thresholds are tested from
			// widest down: a 16:9 screen (about 1.78) moves 2.5 units, 16:10 (1.6) moves 2.005,
			// 3:2 (1.5) moves 1.78 and 4:3 (about 1.33) moves 1.423.
			if( Camera.main.aspect >= 1.7f ) {
				StartCoroutine( MoveInfo(transform.parent.gameObject, transform.parent.position + new Vector3(-2.5f,0,0), 5f, true ) );
			}
			else if( Camera.main.aspect >= 1.55f ) {
				StartCoroutine( MoveInfo(transform.parent.gameObject, transform.parent.position + new Vector3(-2.005f,0,0), 5f, true ) );
			}
			else if( Camera.main.aspect >= 1.5 ) {
				StartCoroutine( MoveInfo(transform.parent.gameObject, transform.parent.position + new Vector3(-1.78f,0,0), 5f, true ) );
			}
			else if( Camera.main.aspect < 1.5 ) {
				StartCoroutine( MoveInfo(transform.parent.gameObject, transform.parent.position + new Vector3(-1.423f,0,0), 5f, true ) );
			}
		}
		else if( gameObject.name == "CloseInfoButton" ) {
			// Moves the grandparent to the parent's current position with the decelerating form of
			// MoveInfo; each aspect branch passes the same target and speed.
			if( Camera.main.aspect >= 1.7f ) {
				StartCoroutine( MoveInfo(transform.parent.parent.gameObject, transform.parent.position + new Vector3(0,0,0), 5f, false ) );
			}
			else if( Camera.main.aspect >= 1.55f ) {
				StartCoroutine( MoveInfo(transform.parent.parent.gameObject, transform.parent.position + new Vector3(0,0,0), 5f, false ) );
			}
			else if( Camera.main.aspect >= 1.5 ) {
				StartCoroutine( MoveInfo(transform.parent.parent.gameObject, transform.parent.position + new Vector3(0,0,0), 5f, false ) );
			}
			else if( Camera.main.aspect < 1.5 ) {
				StartCoroutine( MoveInfo(transform.parent.parent.gameObject, transform.parent.position + new Vector3(0,0,0), 5f, false ) );
			}
		}


		// 제작 메뉴 버튼
		else if( gameObject.name == "ArsenalInstanceButton" ) {
			// Instant completion of an item in production. OverItemIndexCheck is tested first, and
			// when it returns true, warning 87 is set and the method returns before any gold is
			// touched. The category comes from NowArsenalParamater, set by the Arsenal*Sprite
			// buttons.
			if( Manager_PlayerPrefs.Instance.OverItemIndexCheck() ) {
				UI_LabelPopup.WarningNumber = 87;
				return;
			}
			switch( Manager_NGUI.NowArsenalParamater ) {
			case Manager_NGUI.ARSENAL_INDEX.ARSENAL_INDEX_BODY :
				// Charges the item table's Buy_Instant for the item named in the matching
				// ArsenalMaking*Name and adds it with EquititemSet. It then clears the name to
				// null and the timer to 0, which lets ArsenalBuyButton start that category again,
				// and raises UI_ArsenalMakingPanel.IsSetMaking. When gold is short, nothing
				// changes and no warning is set, and ARSENAL_INDEX_GRAIMDER has no case.
				if( Manager_PlayerPrefs.Instance.Gold >= Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.ArsenalMakingBodyName].Buy_Instant ) {
					Manager_PlayerPrefs.Instance.Gold -= Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.ArsenalMakingBodyName].Buy_Instant;
					Manager_PlayerPrefs.Instance.EquititemSet( Manager_PlayerPrefs.Instance.ArsenalMakingBodyName );
					Manager_PlayerPrefs.Instance.ArsenalMakingBodyName = null;
					Manager_PlayerPrefs.Instance.ArsenalMakingBodyTime = 0;
					UI_ArsenalMakingPanel.IsSetMaking = true;
				}
				break;
			case Manager_NGUI.ARSENAL_INDEX.ARSENAL_INDEX_TURRET :
				if( Manager_PlayerPrefs.Instance.Gold >= Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.ArsenalMakingTurretName].Buy_Instant ) {
					Manager_PlayerPrefs.Instance.Gold -= Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.ArsenalMakingTurretName].Buy_Instant;
					Manager_PlayerPrefs.Instance.EquititemSet( Manager_PlayerPrefs.Instance.ArsenalMakingTurretName );
					Manager_PlayerPrefs.Instance.ArsenalMakingTurretName = null;
					Manager_PlayerPrefs.Instance.ArsenalMakingTurretTime = 0;
					UI_ArsenalMakingPanel.IsSetMaking = true;
				}
				break;
			case Manager_NGUI.ARSENAL_INDEX.ARSENAL_INDEX_GUN :
				if( Manager_PlayerPrefs.Instance.Gold >= Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.ArsenalMakingMachineGunName].Buy_Instant ) {
					Manager_PlayerPrefs.Instance.Gold -= Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.ArsenalMakingMachineGunName].Buy_Instant;
					Manager_PlayerPrefs.Instance.EquititemSet( Manager_PlayerPrefs.Instance.ArsenalMakingMachineGunName );
					Manager_PlayerPrefs.Instance.ArsenalMakingMachineGunName = null;
					Manager_PlayerPrefs.Instance.ArsenalMakingMachineGunTime = 0;
					UI_ArsenalMakingPanel.IsSetMaking = true;
				}
				break;
			case Manager_NGUI.ARSENAL_INDEX.ARSENAL_INDEX_FLAG :
				if( Manager_PlayerPrefs.Instance.Gold >= Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.ArsenalMakingFlagName].Buy_Instant ) {
					Manager_PlayerPrefs.Instance.Gold -= Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.ArsenalMakingFlagName].Buy_Instant;
					Manager_PlayerPrefs.Instance.EquititemSet( Manager_PlayerPrefs.Instance.ArsenalMakingFlagName );
					Manager_PlayerPrefs.Instance.ArsenalMakingFlagName = null;
					Manager_PlayerPrefs.Instance.ArsenalMakingFlagTime = 0;
					UI_ArsenalMakingPanel.IsSetMaking = true;
				}
				break;
			}
		}
		else if( gameObject.name == "ArsenalBodySprite" ) {
			// Arsenal category buttons store the category in NowArsenalParamater, which
			// ArsenalInstanceButton and ArsenalBuyButton read later, then open the parts list.
			Manager_NGUI.NowArsenalParamater = Manager_NGUI.ARSENAL_INDEX.ARSENAL_INDEX_BODY;
			Manager_Instance.Instance.manager_ngui.Arsenaparts();
		}
		else if( gameObject.name == "ArsenalTurretSprite" ) {
			Manager_NGUI.NowArsenalParamater = Manager_NGUI.ARSENAL_INDEX.ARSENAL_INDEX_TURRET;
			Manager_Instance.Instance.manager_ngui.Arsenaparts();
		}
		else if( gameObject.name == "ArsenalGunSprite" ) {
			Manager_NGUI.NowArsenalParamater = Manager_NGUI.ARSENAL_INDEX.ARSENAL_INDEX_GUN;
			Manager_Instance.Instance.manager_ngui.Arsenaparts();
		}
		else if( gameObject.name == "ArsenalFlagSprite" ) {
			Manager_NGUI.NowArsenalParamater = Manager_NGUI.ARSENAL_INDEX.ARSENAL_INDEX_FLAG;
			Manager_Instance.Instance.manager_ngui.Arsenaparts();
		}
		else if( gameObject.name == "ArsenalGrainderSprite" ) {
			Manager_NGUI.NowArsenalParamater = Manager_NGUI.ARSENAL_INDEX.ARSENAL_INDEX_GRAIMDER;
			Manager_Instance.Instance.manager_ngui.Arsenaparts();
		}
		else if( gameObject.name == "ArsenalBuyButton" ) {
			// 제작 가능 체크
			if( Manager_PlayerPrefs.Instance.OverItemIndexCheck() ) {
				UI_LabelPopup.WarningNumber = 87;
				return;
			}
			// After the same OverItemIndexCheck as the instant button, production is limited to
			// one item per category. If the category's ArsenalMaking*Name is neither null nor
			// empty, warning 86 is set and the method returns. A category without a case, such as
			// ARSENAL_INDEX_GRAIMDER, skips this check and goes straight to payment.
			switch( Manager_NGUI.NowArsenalParamater ) {
			case Manager_NGUI.ARSENAL_INDEX.ARSENAL_INDEX_BODY :
				if( Manager_PlayerPrefs.Instance.ArsenalMakingBodyName != null && Manager_PlayerPrefs.Instance.ArsenalMakingBodyName != string.Empty ) {
					UI_LabelPopup.WarningNumber = 86;
					return;
				}
				break;
			case Manager_NGUI.ARSENAL_INDEX.ARSENAL_INDEX_TURRET :
				if( Manager_PlayerPrefs.Instance.ArsenalMakingTurretName != null && Manager_PlayerPrefs.Instance.ArsenalMakingTurretName != string.Empty ) {
					UI_LabelPopup.WarningNumber = 86;
					return;
				}
				break;
			case Manager_NGUI.ARSENAL_INDEX.ARSENAL_INDEX_GUN :
				if( Manager_PlayerPrefs.Instance.ArsenalMakingMachineGunName != null && Manager_PlayerPrefs.Instance.ArsenalMakingMachineGunName != string.Empty ) {
					UI_LabelPopup.WarningNumber = 86;
					return;
				}
				break;
			case Manager_NGUI.ARSENAL_INDEX.ARSENAL_INDEX_FLAG :
				if( Manager_PlayerPrefs.Instance.ArsenalMakingFlagName != null && Manager_PlayerPrefs.Instance.ArsenalMakingFlagName != string.Empty ) {
					UI_LabelPopup.WarningNumber = 86;
					return;
				}
				break;
			}

			// Pays the parent ItemInfo's Buy_Money and passes its Item_IndexID to IsmakingItem;
			// the name fields checked above are not set in this handler.
			if( Manager_PlayerPrefs.Instance.Gold >= transform.parent.GetComponent<UI_ItemInfo>().ItemInfo.Buy_Money ) {
				Manager_PlayerPrefs.Instance.Gold -= transform.parent.GetComponent<UI_ItemInfo>().ItemInfo.Buy_Money;
				Manager_PlayerPrefs.Instance.IsmakingItem( transform.parent.GetComponent<UI_ItemInfo>().ItemInfo.Item_IndexID );
			}
			else {
				UI_LabelPopup.WarningNumber = 189;
			}			
		}

		
		// 전체 메뉴에서 쓰이는 버튼
		if( gameObject.name == "BackGarageButton" ) {
			// Navigation chain for the Back buttons and other general buttons. The Back buttons
			// from the sound chain also arrive here after their sound was chosen.
			Manager_Instance.Instance.manager_ngui.Garage();
		}
		else if( gameObject.name == "BackUpgradeButton" ) {
			Manager_Instance.Instance.manager_ngui.UpgradeSelect();
		}
		else if( gameObject.name == "BackCustomizingButton" ) {
			Manager_Instance.Instance.manager_ngui.Customizing();
		}
		else if( gameObject.name == "BackMenuButton" ) {
			Manager_Instance.Instance.manager_ngui.Menu();
		}
		else if( gameObject.name == "BackBoardButton" ) {
			Manager_Instance.Instance.manager_ngui.GameBoard();
		}
		else if( gameObject.name == "BackShopButton" ) {
			Manager_Instance.Instance.manager_ngui.Shop();
		}
		else if( gameObject.name == "BackOptionButton" ) {
			Manager_Instance.Instance.manager_ngui.Option();
		}		
		else if( gameObject.name == "BackArsenalButton" ) {
			Manager_Instance.Instance.manager_ngui.Arsenal();
		}		
		else if( gameObject.name == "EXITButton" ) {
			// Application.Quit has no effect when running inside the Unity editor.
			Application.Quit();
		}
		else if( gameObject.name == "ResetButton" ) {
			// Resets difficulty to EASY, the stage index to 1, the current, best and previous
			// scores to 0 and the prologue flag to false. Each is also written through
			// PlayerData.SetInt under its key, with the difficulty stored as its enum's int value
			// and the flag as 0. Gold, equipment and commanders are left as they are.
			Manager_PlayerPrefs.Instance.Difficulty = Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_EASY;
			PlayerData.SetInt("Difficulty", ( int )( Manager_PlayerPrefs.Instance.Difficulty));
			SpawnInfo.StageIndex = 1;
			PlayerData.SetInt("NowStage", SpawnInfo.StageIndex );
			Manager_Instance.Instance.GameScore = 0;
			Manager_PlayerPrefs.Instance.BastGameScore = 0;
			Manager_PlayerPrefs.Instance.BeforeGameScore = 0;
			PlayerData.SetInt("BastGameScore", 0 );
			PlayerData.SetInt("BeforeGameScore", 0 );
			Manager_PlayerPrefs.Instance.IsPrologWatch = false;
			PlayerData.SetInt("IsPrologWatch", 0);
			Manager_Instance.Instance.manager_ngui.ClosePopup();
			Manager_Instance.Instance.manager_ngui.CloseStageAllClearPopup();
		}
			

		// 아이템 선택 메뉴에서 쓰이는 버튼
		if( gameObject.name == "ItemMenuButton" ) {
			// Item-selection and in-match chain; it runs after the navigation chain, so every name
			// is tested here as well.
			Manager_Instance.Instance.manager_ngui.Item();
		}
		else if( gameObject.name == "CommanderMenuButton" ) {
			Manager_Instance.Instance.manager_ngui.Commando();
		}
		else if( gameObject.name == "CommanderReflashButton" ) {
			// A commander reroll costs the Buy_Money of the fixed item-table row "Item_Cd201";
			// Gold is checked and deducted before CommanderReflash runs.
			if( Manager_PlayerPrefs.Instance.Gold >= Manager_CSV.Instance.CSVParser_Item_TB._DataMap["Item_Cd201"].Buy_Money) {
				Manager_PlayerPrefs.Instance.Gold -= Manager_CSV.Instance.CSVParser_Item_TB._DataMap["Item_Cd201"].Buy_Money;
				Manager_PlayerPrefs.Instance.CommanderReflash();
			}
			else {
				UI_LabelPopup.WarningNumber = 189;
			}
		}		
		else if( gameObject.name == "Skill1Sprite" ) {
			// Repeats the selection from the commander chain near the top, assigning the same
			// index again.
			UI_Commander.SelectCommanderSkill = 0;
		}
		else if( gameObject.name == "Skill2Sprite" ) {
			UI_Commander.SelectCommanderSkill = 1;
		}
		else if( gameObject.name == "Skill3Sprite" ) {
			UI_Commander.SelectCommanderSkill = 2;
		}
		else if( gameObject.name == "Skill4Sprite" ) {
			UI_Commander.SelectCommanderSkill = 3;
		}
		else if( gameObject.name == "Skill5Sprite" ) {
			UI_Commander.SelectCommanderSkill = 4;
		}
		else if( gameObject.name == "GamePauseButton" ) {
			// Pause raises the BGM pause flag, shows the pause UI and sets Time.timeScale to 0,
			// which also freezes any MoveInfo slide; ResultButton at the top undoes all three.
			Manager_Sound.IsBGMPause = true;
			Manager_Instance.Instance.manager_ngui.pause();
			Time.timeScale = 0f;
		}
		else if( gameObject.name == "SoundButton" ) {
			// Same toggle as ResumeSoundButton, but this one sits after the Clicked guard, so it
			// is skipped while Clicked is set.
			Manager_Instance.Instance.SoundOption();
			if( Manager_PlayerPrefs.Instance.OptionSound ) {
				gameObject.GetComponent<UISprite>().spriteName = "bt_bgsound_normal";
			}
			else {
				gameObject.GetComponent<UISprite>().spriteName = "bt_bgsound_press";
			}
		}
		else if( gameObject.name == "EffectButton" ) {
			Manager_Instance.Instance.EffectOption();
			if( Manager_PlayerPrefs.Instance.OptionEffect ) {
				gameObject.GetComponent<UISprite>().spriteName = "bt_effectsound_normal";
			}
			else {
				gameObject.GetComponent<UISprite>().spriteName = "bt_effectsound_press";
			}
		}
		else if (gameObject.name == "ContinueFreeButton") {
			// Free continue. When IsAbleAdShow is true, an ad has to be shown: the
			// directPlayPlacement content is tried first and ReadyUnityAds is the fallback. If
			// neither is ready, warning 197 is set and no continue happens. When IsAbleAdShow is
			// false, the continue is granted with no ad.
			if(Manager_PlayerPrefs.Instance.IsAbleAdShow() == true)
			{
				if (TapjoyScript.directPlayPlacement.IsContentReady()) {
					Manager_PlayerPrefs.Instance.SaveAdTime();
					// IsAbleAdShow is queried again after SaveAdTime, so the sprite reflects its
					// value after the ad time is saved.
					Manager_Instance.Instance.manager_ngui.SpriteVideoSet(Manager_PlayerPrefs.Instance.IsAbleAdShow());
					TapjoyScript.directPlayPlacement.ShowContent();
					
					SpawnInfo.isContinueMovie = true;
					Manager_Instance.Instance.manager_ngui.Continue();
				}
				else if(Manager_Instance.Instance.ReadyUnityAds())
				{
					// The fallback path starts the ad before SaveAdTime, the reverse of the first
					// path, but both still save the time before the sprite is updated.
					Manager_Instance.Instance.ShowUnityAds();
					Manager_PlayerPrefs.Instance.SaveAdTime();
					Manager_Instance.Instance.manager_ngui.SpriteVideoSet(Manager_PlayerPrefs.Instance.IsAbleAdShow());
					
					SpawnInfo.isContinueMovie = true;
					Manager_Instance.Instance.manager_ngui.Continue();
				} else {
					UI_LabelPopup.WarningNumber = 197;
				}
			}
			else
			{
				SpawnInfo.isContinueMovie = true;
				Manager_Instance.Instance.manager_ngui.Continue();
			}
		}
		else if (gameObject.name == "ContinueCoinButton") {

			// The coin continue costs 300 gold times a stage figure that rises with difficulty:
			// EASY uses StageIndex, NORMAL StageIndex + 3, HARD StageIndex + 6, and INFINITY
			// StageIndex + 6 + 3 × ClearCount. At stage 4 that gives 1200, 2100 and 3000, and on
			// INFINITY with ClearCount 2 it is 300 × 16 = 4800. On payment, the game is flagged
			// paused, isContinueCoin is raised, Continue is called and ContinueCount goes up by
			// one; otherwise warning 189 is set.
			switch (Manager_PlayerPrefs.Instance.Difficulty) {
			case Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_EASY :
				if (300 * SpawnInfo.StageIndex <= Manager_PlayerPrefs.Instance.Gold) {
					Manager_Instance.Instance.spawninfo.IsPauseGame = true;
					Manager_PlayerPrefs.Instance.Gold -= 300 * SpawnInfo.StageIndex;
					SpawnInfo.isContinueCoin = true;
					Manager_Instance.Instance.manager_ngui.Continue();
					Manager_Instance.Instance.ContinueCount+=1;
				} else {
					UI_LabelPopup.WarningNumber = 189;
				}
				break;
			case Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_NORMAL :
				if (300 * (SpawnInfo.StageIndex + 3) <= Manager_PlayerPrefs.Instance.Gold) {
					Manager_Instance.Instance.spawninfo.IsPauseGame = true;
					Manager_PlayerPrefs.Instance.Gold -= 300 * (SpawnInfo.StageIndex + 3);
					SpawnInfo.isContinueCoin = true;
					Manager_Instance.Instance.manager_ngui.Continue();
					Manager_Instance.Instance.ContinueCount+=1;
				} else {
					UI_LabelPopup.WarningNumber = 189;
				}
				break;
			case Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_HARD :
				if (300 * (SpawnInfo.StageIndex + 6) <= Manager_PlayerPrefs.Instance.Gold) {
					Manager_Instance.Instance.spawninfo.IsPauseGame = true;
					Manager_PlayerPrefs.Instance.Gold -= 300 * (SpawnInfo.StageIndex + 6);
					SpawnInfo.isContinueCoin = true;
					Manager_Instance.Instance.manager_ngui.Continue();
					Manager_Instance.Instance.ContinueCount+=1;
				} else {
					UI_LabelPopup.WarningNumber = 189;
				}
				break;
			case Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_INFINITY :
				if (300 * (SpawnInfo.StageIndex + 6 + Manager_PlayerPrefs.Instance.ClearCount * 3) <= Manager_PlayerPrefs.Instance.Gold) {
					Manager_Instance.Instance.spawninfo.IsPauseGame = true;
					Manager_PlayerPrefs.Instance.Gold -= 300 * (SpawnInfo.StageIndex + 6 + Manager_PlayerPrefs.Instance.ClearCount * 3);
					SpawnInfo.isContinueCoin = true;
					Manager_Instance.Instance.manager_ngui.Continue();
					Manager_Instance.Instance.ContinueCount+=1;
				} else {
					UI_LabelPopup.WarningNumber = 189;
				}
				break;
			}

		}
		else if( gameObject.name == "ContinueBackgroundSprite" ) {
			// Each tap on the continue background lowers ContinueTime by one.
			Manager_Instance.Instance.manager_ngui.ContinueTime--;
		}
		else if( gameObject.name == "CreditsButton" ) {
			Manager_Instance.Instance.manager_ngui.Create();
		}
		else if( gameObject.name == "HelpButton" ) {
			Manager_Instance.Instance.manager_ngui.Help();
		}
		// 데일리 보상 버튼
		else if( gameObject.name == "FreeGiftButton" ) {
			// NextFreeGiftRate is read for the animation before FreeGiftSet runs, so the animation
			// gets the rate as it stood at the tap.
			transform.parent.parent.GetComponent<UI_FreeGift>().GiftCoinAnim(Manager_PlayerPrefs.Instance.NextFreeGiftRate);
			Manager_PlayerPrefs.Instance.FreeGiftSet();
		}
		// 광고 버튼 이벤트
		else if( gameObject.name == "EarntCoinButton" ) {
			// Reward video uses the same ad order as ContinueFreeButton, and on either ad path
			// this object's own UI_FreeGift runs GiftCoinAnim with a fixed 300. When IsAbleAdShow
			// is false, only the click sound happens.
			if(Manager_PlayerPrefs.Instance.IsAbleAdShow() == true)
			{
				if (TapjoyScript.directPlayPlacement.IsContentReady()) {
					Manager_PlayerPrefs.Instance.SaveAdTime();
					Manager_Instance.Instance.manager_ngui.ButtonVideoSet(Manager_PlayerPrefs.Instance.IsAbleAdShow());
					TapjoyScript.directPlayPlacement.ShowContent();
					GetComponent<UI_FreeGift>().GiftCoinAnim(300);
				}
				else if(Manager_Instance.Instance.ReadyUnityAds())
				{
					Manager_Instance.Instance.ShowUnityAds();
					Manager_PlayerPrefs.Instance.SaveAdTime();
					Manager_Instance.Instance.manager_ngui.ButtonVideoSet(Manager_PlayerPrefs.Instance.IsAbleAdShow());

					GetComponent<UI_FreeGift>().GiftCoinAnim(300);
				} else {
					UI_LabelPopup.WarningNumber = 197;
				}
			}
		}
		else if( gameObject.name == "SkipButton" ) {
			// Closes the prologue popup opened by the first PlayButton press and starts play,
			// using the same StartPlay that later PlayButton presses call.
			Manager_Instance.Instance.manager_ngui.CloseProloguePopup();
			Manager_Instance.Instance.manager_ngui.StartPlay();
		}
	}

	/// <summary>
	/// Moves MoveObject from its current position to Position along a quarter sine wave. deltaTime
	/// is really an angle, advanced each frame by Speed × Time.deltaTime and ending at π/2; at
	/// speed 5 that takes about 1.571 / 5 ≈ 0.31 seconds of scaled time. IsFaster selects an
	/// ease-in curve (slow start, fast end), and false selects an ease-out curve (fast start, slow
	/// end).
	/// </summary>
	IEnumerator MoveInfo(GameObject MoveObject, Vector3 Position, float Speed, bool IsFaster ) {
		// The start point is captured once, so the curve ignores any other movement of the object
		// while it runs.
		Vector3 StartingPosition = MoveObject.transform.position;
		float deltaTime = 0.0f;
		float T = 0f;
		while (true) {
			// Uses scaled time: at Time.timeScale 0 the angle stops growing and the object stays
			// put until the scale returns.
			deltaTime += Speed*Time.deltaTime;
			if( IsFaster ) {
				// cos falls from 1 to 0 while Lerp runs from Position toward StartingPosition, so
				// the object starts slowly: an angle of 0.5 gives cos ≈ 0.878, only about 12% of
				// the way.
				T = Mathf.Cos(deltaTime);
				// The end test comes before the Lerp, and the loop breaks right after snapping to
				// Position, so no further frame is yielded once the target is reached.
				if (deltaTime >= Mathf.PI/2) {
					MoveObject.transform.position = Position;
					break;
				}
				MoveObject.transform.position = Vector3.Lerp(Position, StartingPosition, T);
			}
			else {
				// sin rises from 0 to 1 while Lerp runs from StartingPosition to Position, so most
				// of the distance is covered early: an angle of 0.5 gives sin ≈ 0.479, nearly half
				// the way.
				T = Mathf.Sin(deltaTime);
				if (deltaTime >= Mathf.PI/2) {
					MoveObject.transform.position = Position;
					break;
				}
				MoveObject.transform.position = Vector3.Lerp(StartingPosition, Position, T);
			}
			// Waits one frame between steps.
			yield return null;
		}
	}
}
