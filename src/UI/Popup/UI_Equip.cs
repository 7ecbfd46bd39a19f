/*
 * Builds the rows of a scrolling garage list under an NGUI panel. The list holds either one row
 * per owned commander or one row per owned equipment piece that fits the garage slot named by
 * Manager_NGUI.NowGarageParamater. Setpanel places the panel and each row by the main camera's
 * aspect ratio, fills labels and sprites through chains of CSV table lookups keyed by the item's
 * name, and records every row in TempPart. Equiping sets each row's equip/change button from the
 * current tank's slots, once when the row is built and again from EquitChange. OnEnable builds the
 * list, OnDisable destroys it, and Update uses the static IsDelete flag to rebuild while keeping
 * the vertical scroll position.
 */
using UnityEngine;
using System.Collections.Generic;

public class UI_Equip : MonoBehaviour
{
	/// <summary>
	/// Static, so one flag serves every UI_Equip instance. The first instance whose Update sees it
	/// true rebuilds and clears it, so any other active instance does not rebuild on that flag.
	/// </summary>
	public static bool IsDelete = false;
    /// <summary>
    /// Vertical clip offset to restore after a rebuild. OnDisable resets it to 0, so an ordinary
    /// enable starts the panel at offset 0 and only the Update-driven rebuild carries a saved
    /// value.
    /// </summary>
    float RememberY = 0;

    /// <summary>
    /// Every row instantiated by Setpanel. OnDisable destroys these and EquitChange walks them, so
    /// a row left out of this list is neither cleaned up nor refreshed.
    /// </summary>
    private List<GameObject> TempPart = new List<GameObject>();
	void Update()
	{
        // Rebuild request raised elsewhere through the static flag; it is handled at most once per
        // set, because the flag is cleared at the end.
        if (IsDelete == true)
		{
            // Order matters: OnDisable sets RememberY to 0, so the panel's clip offset is read
            // after it. Reading it before OnDisable would be overwritten, and the rebuilt list
            // would jump back to offset 0.
            OnDisable();
            RememberY = GetComponent<UIPanel>().clipOffset.y;
            // OnEnable runs Setpanel, which writes RememberY back into the panel's clipOffset
            // before building rows.
            OnEnable();
			IsDelete = false;
		}
	}
	/// <summary>
	/// Unity calls this each time the object becomes active, so every opening builds a fresh list.
	/// The rows from the previous opening were removed by OnDisable.
	/// </summary>
	void OnEnable()
	{
		Setpanel();
	}
	//페이지 설정
	void Setpanel()
	{

		// Panel x offset chosen by camera aspect. 16:9 (about 1.78) and anything down to 1.55 both
		// give 190, an aspect of 1.5 to 1.55 gives 213, and narrower screens such as 4:3 (about
		// 1.33) give 232. The same thresholds pick each row's offset and width below.
		if (Camera.main.aspect >= 1.7f)
		{
            // A zero-duration TweenPosition is used to place the object at the given local
            // position.
            TweenPosition.Begin(gameObject, 0.0f, new Vector3(190.0f, 10.0f, 0.0f));
		}
		else if (Camera.main.aspect >= 1.55f)
		{
            TweenPosition.Begin(gameObject, 0.0f, new Vector3(190.0f, 10.0f, 0.0f));
		}
		else if (Camera.main.aspect >= 1.5f)
		{
            TweenPosition.Begin(gameObject, 0.0f, new Vector3(213.0f, 10.0f, 0.0f));
		}
		else
		{
            TweenPosition.Begin(gameObject, 0.0f, new Vector3(232.0f, 10.0f, 0.0f));
		}
		// Restores the scroll position. x is always forced to 0, and y is RememberY, which is 0
		// except during an Update-driven rebuild.
		GetComponent<UIPanel>().clipOffset = new Vector2(0, RememberY);

		// Local y of the next row. Each created row moves it down by 210, so rows sit at 160, -50,
		// -260 and so on, and skipped items leave no gap.
		float Y = 160.0f;

		//커맨더 보유중인 아이템 설정
		if (Manager_NGUI.NowGarageParamater == Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_COMMANDO)
		{
			// The prefab is loaded once for all commander rows. If it is missing, the method
			// returns after positioning the panel, with no rows built.
			GameObject SCommanderScroll = Manager_Instance.Instance.LoadPrefab("Prefabs/2D/CommanderScroll");
			if (SCommanderScroll == null)
				return;


			// One row per CommanderItem entry, in the dictionary's enumeration order.
			foreach (KeyValuePair<int, Manager_PlayerPrefs.Commander> c in Manager_PlayerPrefs.Instance.CommanderItem)
			{

				// Setting transform.parent keeps the world scale, so localScale is reset to one
				// right after. The aspect branches below then narrow only the x scale.
				GameObject Instances = GameObject.Instantiate(SCommanderScroll) as GameObject;
				Instances.transform.parent = transform;
				Instances.transform.localScale = Vector3.one;

				// This position is replaced at once by the aspect branch below. Example: at 16:9
				// the row goes to x -5 at full width; at 1.5 it goes to x -60 with x scale 0.85;
				// at 4:3 it goes to x -96 with x scale 0.76.
				TweenPosition.Begin(Instances, 0.0f, new Vector3(0.0f, Y, 0.0f));
				if (Camera.main.aspect >= 1.7f)
				{
                    TweenPosition.Begin(Instances, 0.0f, new Vector3(-5.0f, Y, 0.0f));
				}
				else if (Camera.main.aspect >= 1.55f)
				{
                    TweenPosition.Begin(Instances, 0.0f, new Vector3(-38.0f, Y, 0.0f));
					Instances.transform.localScale = new Vector3(0.92f, 1.0f, 1.0f);
				}
				else if (Camera.main.aspect >= 1.5f)
				{
                    TweenPosition.Begin(Instances, 0.0f, new Vector3(-60.0f, Y, 0.0f));
					Instances.transform.localScale = new Vector3(0.85f, 1.0f, 1.0f);
				}
				else
				{
                    TweenPosition.Begin(Instances, 0.0f, new Vector3(-96.0f, Y, 0.0f));
					Instances.transform.localScale = new Vector3(0.76f, 1.0f, 1.0f);
				}


				//이름, 계급 세팅
 
				Instances.transform.FindChild("CommanderNameLabel").GetComponent<UILabel>().text = Manager_CSV.Instance.CSVParser_Cd_TB._DataMap[Manager_CSV.Instance.CSVParser_Item_TB._DataMap[c.Value.name].ItemType_Variable1].Name_EN;
				// Like the name label above, each label and sprite here walks the same chain. The
				// commander's name keys Item_TB, that row's ItemType_Variable1 keys Cd_TB, and
				// Cd_TB supplies name, rank and icons. A missing key at any step throws out of
				// Setpanel, ending the build with only the rows made so far.
				Instances.transform.FindChild("RankLabel").GetComponent<UILabel>().text = Manager_CSV.Instance.CSVParser_Cd_TB._DataMap[Manager_CSV.Instance.CSVParser_Item_TB._DataMap[c.Value.name].ItemType_Variable1].Rank.ToString();
                // The description takes one more step: Cd_TB's Saying value, turned to text, keys
                // String_TB, and Desc_EN is shown.
                Instances.transform.FindChild("CommanderInfoLabel").GetComponent<UILabel>().text = Manager_CSV.Instance.CSVParser_String_TB._DataMap[Manager_CSV.Instance.CSVParser_Cd_TB._DataMap[Manager_CSV.Instance.CSVParser_Item_TB._DataMap[c.Value.name].ItemType_Variable1].Saying.ToString()].Desc_EN;

				//이미지 세팅
				Instances.transform.FindChild("CommanderSprite").GetComponent<UISprite>().spriteName = Manager_CSV.Instance.CSVParser_Cd_TB._DataMap[Manager_CSV.Instance.CSVParser_Item_TB._DataMap[c.Value.name].ItemType_Variable1].Cd_icon;
				// Flag icon of the commander, from the same Cd_TB row as the portrait above.
				Instances.transform.FindChild("NationalSprite").GetComponent<UISprite>().spriteName = Manager_CSV.Instance.CSVParser_Cd_TB._DataMap[Manager_CSV.Instance.CSVParser_Item_TB._DataMap[c.Value.name].ItemType_Variable1].Na_icon;




				//현재 장비중인지
				Equiping((int)c.Value.Index, c.Value.name, Instances);

				// Added to TempPart so that OnDisable destroys this row and EquitChange refreshes
				// its button.
				TempPart.Add(Instances.gameObject);
				 
				// EquitChange later reads Item_IndexID from this stored Item_TB row and passes it
				// back into Equiping.
				Instances.GetComponent<UI_ItemInfo>().ItemInfo = Manager_CSV.Instance.CSVParser_Item_TB._DataMap[c.Value.name];


				// Stored so EquitChange can compare it again with the current tank's equipped
				// values.
				Instances.GetComponent<UI_EquipInfo>().ItemInfoindex = (int)c.Value.Index;



				// Each skill block below increments skillCount whenever it finishes without
				// throwing, whether or not the skill key was in Skill_TB. A throw, such as a
				// missing CommanderItem entry or a missing child button, skips that increment and
				// is swallowed. The sprite name is the skill's Icon followed by its tier number.
				int skillCount = 0;
				try
				{
					// The entry is fetched again from CommanderItem through its Index field rather
					// than through the loop's key.
					if (Manager_CSV.Instance.CSVParser_Skill_TB._DataMap.ContainsKey(Manager_PlayerPrefs.Instance.CommanderItem[(int)c.Value.Index].Skill1))
						Instances.transform.FindChild("UpgrageInfoSprite/Skill1InfoButton").GetComponent<UISprite>().spriteName = Manager_CSV.Instance.CSVParser_Skill_TB._DataMap[Manager_PlayerPrefs.Instance.CommanderItem[(int)c.Value.Index].Skill1].Icon + Manager_PlayerPrefs.Instance.CommanderItem[(int)c.Value.Index].Skill1Tier;
					skillCount++;
				}
				catch
				{ } 
				
				try
				{
					if (Manager_CSV.Instance.CSVParser_Skill_TB._DataMap.ContainsKey(Manager_PlayerPrefs.Instance.CommanderItem[(int)c.Value.Index].Skill2))
						Instances.transform.FindChild("UpgrageInfoSprite/Skill2InfoButton").GetComponent<UISprite>().spriteName = Manager_CSV.Instance.CSVParser_Skill_TB._DataMap[Manager_PlayerPrefs.Instance.CommanderItem[(int)c.Value.Index].Skill2].Icon + Manager_PlayerPrefs.Instance.CommanderItem[(int)c.Value.Index].Skill2Tier;

					skillCount++;
				}
				catch
				{ }

				try
				{
					if (Manager_CSV.Instance.CSVParser_Skill_TB._DataMap.ContainsKey(Manager_PlayerPrefs.Instance.CommanderItem[(int)c.Value.Index].Skill3))
						Instances.transform.FindChild("UpgrageInfoSprite/Skill3InfoButton").GetComponent<UISprite>().spriteName = Manager_CSV.Instance.CSVParser_Skill_TB._DataMap[Manager_PlayerPrefs.Instance.CommanderItem[(int)c.Value.Index].Skill3].Icon + Manager_PlayerPrefs.Instance.CommanderItem[(int)c.Value.Index].Skill3Tier;

					skillCount++;
				}
				catch
				{ }

				try
				{
					if (Manager_CSV.Instance.CSVParser_Skill_TB._DataMap.ContainsKey(Manager_PlayerPrefs.Instance.CommanderItem[(int)c.Value.Index].Skill4))
					Instances.transform.FindChild("UpgrageInfoSprite/Skill4InfoButton").GetComponent<UISprite>().spriteName = Manager_CSV.Instance.CSVParser_Skill_TB._DataMap[Manager_PlayerPrefs.Instance.CommanderItem[(int)c.Value.Index].Skill4].Icon + Manager_PlayerPrefs.Instance.CommanderItem[(int)c.Value.Index].Skill4Tier;

					skillCount++;
				}
				catch
				{ }

				try
				{
					if (Manager_CSV.Instance.CSVParser_Skill_TB._DataMap.ContainsKey(Manager_PlayerPrefs.Instance.CommanderItem[(int)c.Value.Index].Skill5))
					Instances.transform.FindChild("UpgrageInfoSprite/Skill5InfoButton").GetComponent<UISprite>().spriteName = Manager_CSV.Instance.CSVParser_Skill_TB._DataMap[Manager_PlayerPrefs.Instance.CommanderItem[(int)c.Value.Index].Skill5].Icon + Manager_PlayerPrefs.Instance.CommanderItem[(int)c.Value.Index].Skill5Tier;

					skillCount++;
				}
				catch
				{ }



				// Buttons are hidden by count, not by which slot failed, and Skill1InfoButton is
				// never hidden. Example: skillCount 3 hides Skill4 and Skill5. If only slot 2
				// threw while slots 3 to 5 succeeded, skillCount is 4 and only Skill5 is hidden.
				if (skillCount < 2)
					Instances.transform.FindChild("UpgrageInfoSprite/Skill2InfoButton").gameObject.SetActive(false);

				if (skillCount < 3)
					Instances.transform.FindChild("UpgrageInfoSprite/Skill3InfoButton").gameObject.SetActive(false);

				if (skillCount < 4)
					Instances.transform.FindChild("UpgrageInfoSprite/Skill4InfoButton").gameObject.SetActive(false);

				if (skillCount < 5)
					Instances.transform.FindChild("UpgrageInfoSprite/Skill5InfoButton").gameObject.SetActive(false);

				// Only a created row moves the next row down.
				Y -= 210.0f;

			}
		}
		else
		{
			// Set when the scan below finds this item in a tank slot it did not stop on. It is
			// reset for every item, and a true value skips the row.
			bool dub = false;
			// Loaded before the loop; if it is missing, no equipment row is built. The turret and
			// machine-gun branches reload this path for each row, and the flag branch replaces it
			// with FlagScroll.
			GameObject SEquitScroll = Manager_Instance.Instance.LoadPrefab("Prefabs/2D/EquitScroll");
			if (SEquitScroll == null)
				return;


			//몸체
			foreach (KeyValuePair<int, Manager_PlayerPrefs.Equip> c in Manager_PlayerPrefs.Instance.Equititem)
			{
				// Cleared per item so one item's result does not hide the next.
				dub = false;

				// Body rows appear only in the BODY garage. Unlike turrets, machine guns and
				// flags, bodies are not filtered by what other tanks carry, so a body mounted on
				// another tank is still listed.
				if (Manager_CSV.Instance.CSVParser_Item_TB._DataMap[c.Value.name].ItemType == "ItemType_Body" && Manager_NGUI.NowGarageParamater == Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_BODY)
				{
					if (dub == true)
						continue; 


					GameObject Instances = GameObject.Instantiate(SEquitScroll) as GameObject;
					Instances.transform.parent = transform;
					// The parent assignment keeps world scale, so the local scale is reset before
					// the aspect branch narrows x.
					Instances.transform.localScale = Vector3.one;

					if (Camera.main.aspect >= 1.7f)
					{
                        TweenPosition.Begin(Instances, 0.0f, new Vector3(-5.0f, Y, 0.0f));
					}
					else if (Camera.main.aspect >= 1.55f)
					{
                        TweenPosition.Begin(Instances, 0.0f, new Vector3(-38.0f, Y, 0.0f));
						Instances.transform.localScale = new Vector3(0.92f, 1.0f, 1.0f);
					}
					else if (Camera.main.aspect >= 1.5f)
					{
                        TweenPosition.Begin(Instances, 0.0f, new Vector3(-60.0f, Y, 0.0f));
						Instances.transform.localScale = new Vector3(0.85f, 1.0f, 1.0f);
					}
					else
					{
                        TweenPosition.Begin(Instances, 0.0f, new Vector3(-96.0f, Y, 0.0f));
						Instances.transform.localScale = new Vector3(0.76f, 1.0f, 1.0f);
					}


					// Name and tier come from Body_TB through ItemType_Variable1, and the icon
					// comes from Item_TB's Icon_Resource. TierLabel reads "Tier_" plus the number,
					// e.g. "Tier_3".
					Instances.transform.FindChild("EquitWeaponNameLabel").GetComponent<UILabel>().text = Manager_CSV.Instance.CSVParser_Body_TB._DataMap[Manager_CSV.Instance.CSVParser_Item_TB._DataMap[c.Value.name].ItemType_Variable1].Name_EN;
					Instances.transform.FindChild("EquitSprite").GetComponent<UISprite>().spriteName = Manager_CSV.Instance.CSVParser_Item_TB._DataMap[c.Value.name].Icon_Resource;
					Instances.transform.FindChild("TierLabel").GetComponent<UILabel>().text = "Tier_" + Manager_CSV.Instance.CSVParser_Body_TB._DataMap[Manager_CSV.Instance.CSVParser_Item_TB._DataMap[c.Value.name].ItemType_Variable1].Tier.ToString();

					// The description is looked up in String_TB with the item's StringID as text;
					// a missing key throws out of Setpanel.
					Instances.transform.FindChild("EquitInfoLabel").GetComponent<UILabel>().text = Manager_CSV.Instance.CSVParser_String_TB._DataMap[Manager_CSV.Instance.CSVParser_Item_TB._DataMap[c.Value.name].StringID.ToString()].Desc_EN;

					// Sets the row's button for whether this body is on the current tank.
					Equiping(c.Value.Index, c.Value.name, Instances);

					TempPart.Add(Instances.gameObject);
				 
					Instances.GetComponent<UI_ItemInfo>().ItemInfo = Manager_CSV.Instance.CSVParser_Item_TB._DataMap[c.Value.name];


					// Index that Equiping compares with EquitBody, both now and from EquitChange.
					Instances.GetComponent<UI_EquipInfo>().ItemInfoindex = c.Value.Index;
					Y -= 210.0f;
				}

				else if (Manager_CSV.Instance.CSVParser_Item_TB._DataMap[c.Value.name].ItemType == "ItemType_Turret")
				{
					// Turret items are listed only while one of the five turret garages is open.
					// Otherwise the item is passed over without moving Y.
					if (Manager_NGUI.NowGarageParamater == Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_TURRET1 ||
					   Manager_NGUI.NowGarageParamater == Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_TURRET2 ||
					   Manager_NGUI.NowGarageParamater == Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_TURRET3 ||
					   Manager_NGUI.NowGarageParamater == Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_TURRET4 ||
					   Manager_NGUI.NowGarageParamater == Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_TURRET5)
					{

                        // Scans tanks 0 up to localTankMaxIndex. If the tank is NowTank and its
                        // slot for the open garage holds this item, the scan stops, so the item
                        // stays listed. Otherwise, any of that tank's five turret slots holding it
                        // sets dub. With NowTank 0 in TURRET1: an item in tank 0's Turret1 stops
                        // at i 0 and is shown; an item in tank 0's Turret2 or tank 1's Turret3
                        // sets dub. A match on a tank before NowTank has already set dub, and the
                        // later stop does not clear it.
                        for (int i = 0; i < Manager_PlayerPrefs.Instance.localTankMaxIndex; i++)
                        {
                            if (Manager_NGUI.NowGarageParamater == Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_TURRET1)
                            {
                                if (Manager_PlayerPrefs.Instance.localTank[i].EquitTurret1 == c.Value.Index && i == Manager_PlayerPrefs.Instance.NowTank)
                                    break;
                            }
                            if (Manager_NGUI.NowGarageParamater == Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_TURRET2)
                            {
                                if (Manager_PlayerPrefs.Instance.localTank[i].EquitTurret2 == c.Value.Index && i == Manager_PlayerPrefs.Instance.NowTank)
                                    break;
                            }
                            if (Manager_NGUI.NowGarageParamater == Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_TURRET3)
                            {
                                if (Manager_PlayerPrefs.Instance.localTank[i].EquitTurret3 == c.Value.Index && i == Manager_PlayerPrefs.Instance.NowTank)
                                    break;
                            }
                            if (Manager_NGUI.NowGarageParamater == Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_TURRET4)
                            {
                                if (Manager_PlayerPrefs.Instance.localTank[i].EquitTurret4 == c.Value.Index && i == Manager_PlayerPrefs.Instance.NowTank)
                                    break;
                            }
                            if (Manager_NGUI.NowGarageParamater == Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_TURRET5)
                            {
                                if (Manager_PlayerPrefs.Instance.localTank[i].EquitTurret5 == c.Value.Index && i == Manager_PlayerPrefs.Instance.NowTank)
                                    break;
                            }

                            if (   Manager_PlayerPrefs.Instance.localTank[i].EquitTurret1 != c.Value.Index
                                && Manager_PlayerPrefs.Instance.localTank[i].EquitTurret2 != c.Value.Index
                                && Manager_PlayerPrefs.Instance.localTank[i].EquitTurret3 != c.Value.Index
                                && Manager_PlayerPrefs.Instance.localTank[i].EquitTurret4 != c.Value.Index
                                && Manager_PlayerPrefs.Instance.localTank[i].EquitTurret5 != c.Value.Index)
                            {
                                
                            }
                            else
                                dub = true;
                        }

						// Items held elsewhere are skipped without a row or a change to Y.
						if (dub != false)
							continue;

						// Reloaded for each row. A null result returns from Setpanel, keeping the
						// rows already built.
						SEquitScroll = Manager_Instance.Instance.LoadPrefab("Prefabs/2D/EquitScroll");
						if (SEquitScroll == null)
							return;


						GameObject Instances = GameObject.Instantiate(SEquitScroll) as GameObject;
						Instances.transform.parent = transform;
						Instances.transform.localScale = Vector3.one;

				  		// Replaced at once by the aspect branch below, which always sets its own
				  		// position.
				  		TweenPosition.Begin(Instances, 0.0f, new Vector3(0.0f, Y, 0.0f));

						if (Camera.main.aspect >= 1.7f)
						{
                            TweenPosition.Begin(Instances, 0.0f, new Vector3(-5.0f, Y, 0.0f));
						}
						else if (Camera.main.aspect >= 1.55f)
						{
                            TweenPosition.Begin(Instances, 0.0f, new Vector3(-38.0f, Y, 0.0f));
							Instances.transform.localScale = new Vector3(0.92f, 1.0f, 1.0f);
						}
						else if (Camera.main.aspect >= 1.5f)
						{
                            TweenPosition.Begin(Instances, 0.0f, new Vector3(-60.0f, Y, 0.0f));
							Instances.transform.localScale = new Vector3(0.85f, 1.0f, 1.0f);
						}
						else
						{
                            TweenPosition.Begin(Instances, 0.0f, new Vector3(-96.0f, Y, 0.0f));
							Instances.transform.localScale = new Vector3(0.76f, 1.0f, 1.0f);
						}

						// Same label layout as the body row, but name and tier come from
						// Turret_TB.
						Instances.transform.FindChild("EquitWeaponNameLabel").GetComponent<UILabel>().text = Manager_CSV.Instance.CSVParser_Turret_TB._DataMap[Manager_CSV.Instance.CSVParser_Item_TB._DataMap[c.Value.name].ItemType_Variable1].Name_EN;
						Instances.transform.FindChild("EquitSprite").GetComponent<UISprite>().spriteName = Manager_CSV.Instance.CSVParser_Item_TB._DataMap[c.Value.name].Icon_Resource;
						Instances.transform.FindChild("TierLabel").GetComponent<UILabel>().text = "Tier_" + Manager_CSV.Instance.CSVParser_Turret_TB._DataMap[Manager_CSV.Instance.CSVParser_Item_TB._DataMap[c.Value.name].ItemType_Variable1].Tier.ToString();

						Instances.transform.FindChild("EquitInfoLabel").GetComponent<UILabel>().text = Manager_CSV.Instance.CSVParser_String_TB._DataMap[Manager_CSV.Instance.CSVParser_Item_TB._DataMap[c.Value.name].StringID.ToString()].Desc_EN;

						Equiping(c.Value.Index, c.Value.name, Instances);

						TempPart.Add(Instances.gameObject);
					 
						Instances.GetComponent<UI_ItemInfo>().ItemInfo = Manager_CSV.Instance.CSVParser_Item_TB._DataMap[c.Value.name];
						// Stored for EquitChange, which matches it against all five turret slots
						// of the current tank.
						Instances.GetComponent<UI_EquipInfo>().ItemInfoindex = c.Value.Index;
						Y -= 210.0f;
					}
				}

				else if (Manager_CSV.Instance.CSVParser_Item_TB._DataMap[c.Value.name].ItemType == "ItemType_Mg")
				{
					// Three machine-gun garages share this branch; other garages pass over the
					// item.
					if (Manager_NGUI.NowGarageParamater == Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_MG1 ||
					   Manager_NGUI.NowGarageParamater == Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_MG2 ||
					   Manager_NGUI.NowGarageParamater == Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_MG3)
					{

                        // Same scan as the turret case, over EquitMachineGun1 to 3. It stops on
                        // NowTank's slot for the open garage and sets dub for a match in any other
                        // slot.
                        for (int i = 0; i < Manager_PlayerPrefs.Instance.localTankMaxIndex; i++)
                        {
                            if (Manager_NGUI.NowGarageParamater == Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_MG1)
                            {
                                if (Manager_PlayerPrefs.Instance.localTank[i].EquitMachineGun1 == c.Value.Index && i == Manager_PlayerPrefs.Instance.NowTank)
                                    break;
                            }
                            if (Manager_NGUI.NowGarageParamater == Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_MG2)
                            {
                                if (Manager_PlayerPrefs.Instance.localTank[i].EquitMachineGun2 == c.Value.Index && i == Manager_PlayerPrefs.Instance.NowTank)
                                    break;
                            }
                            if (Manager_NGUI.NowGarageParamater == Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_MG3)
                            {
                                if (Manager_PlayerPrefs.Instance.localTank[i].EquitMachineGun3 == c.Value.Index && i == Manager_PlayerPrefs.Instance.NowTank)
                                    break;
                            }

                            if (Manager_PlayerPrefs.Instance.localTank[i].EquitMachineGun1 != c.Value.Index
                                && Manager_PlayerPrefs.Instance.localTank[i].EquitMachineGun2 != c.Value.Index
                                && Manager_PlayerPrefs.Instance.localTank[i].EquitMachineGun3 != c.Value.Index)
                            {
                                
                            }
                            else
                                dub = true;
                        }


						// A true dub skips the row and leaves Y where it was.
						if (dub != false)
							continue; 

						// Reloaded for each row, as in the turret branch.
						SEquitScroll = Manager_Instance.Instance.LoadPrefab("Prefabs/2D/EquitScroll");
						if (SEquitScroll == null)
							return;


						GameObject Instances = GameObject.Instantiate(SEquitScroll) as GameObject;
						Instances.transform.parent = transform;
						Instances.transform.localScale = Vector3.one;

						TweenPosition.Begin(Instances, 0.0f, new Vector3(0.0f, Y, 0.0f));

						if (Camera.main.aspect >= 1.7f)
						{
                            TweenPosition.Begin(Instances, 0.0f, new Vector3(-5.0f, Y, 0.0f));
						}
						else if (Camera.main.aspect >= 1.55f)
						{
                            TweenPosition.Begin(Instances, 0.0f, new Vector3(-38.0f, Y, 0.0f));
							Instances.transform.localScale = new Vector3(0.92f, 1.0f, 1.0f);
						}
						else if (Camera.main.aspect >= 1.5f)
						{
                            TweenPosition.Begin(Instances, 0.0f, new Vector3(-60.0f, Y, 0.0f));
							Instances.transform.localScale = new Vector3(0.85f, 1.0f, 1.0f);
						}
						else
						{
                            TweenPosition.Begin(Instances, 0.0f, new Vector3(-96.0f, Y, 0.0f));
							Instances.transform.localScale = new Vector3(0.76f, 1.0f, 1.0f);
						}
						// Machine-gun rows set only the icon and the description.
						// EquitWeaponNameLabel and TierLabel keep whatever the EquitScroll prefab
						// holds.
						Instances.transform.FindChild("EquitSprite").GetComponent<UISprite>().spriteName = Manager_CSV.Instance.CSVParser_Item_TB._DataMap[c.Value.name].Icon_Resource;

						Instances.transform.FindChild("EquitInfoLabel").GetComponent<UILabel>().text = Manager_CSV.Instance.CSVParser_String_TB._DataMap[Manager_CSV.Instance.CSVParser_Item_TB._DataMap[c.Value.name].StringID.ToString()].Desc_EN;

						Equiping(c.Value.Index, c.Value.name, Instances);

						TempPart.Add(Instances.gameObject);
				 
						Instances.GetComponent<UI_ItemInfo>().ItemInfo = Manager_CSV.Instance.CSVParser_Item_TB._DataMap[c.Value.name];
						Instances.GetComponent<UI_EquipInfo>().ItemInfoindex = c.Value.Index;
						// Only listed rows move the next row down.
						Y -= 210.0f;
					}
				}

				else if (Manager_CSV.Instance.CSVParser_Item_TB._DataMap[c.Value.name].ItemType == "ItemType_Flag")
				{
					// Three flag garages share this branch.
					if (Manager_NGUI.NowGarageParamater == Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_FLAG1 ||
					   Manager_NGUI.NowGarageParamater == Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_FLAG2 ||
					   Manager_NGUI.NowGarageParamater == Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_FLAG3)
					{

                        // Same scan over EquitFlag1 to 3. It stops on NowTank's slot for the open
                        // garage, and a match anywhere else sets dub.
                        for (int i = 0; i < Manager_PlayerPrefs.Instance.localTankMaxIndex; i++ )
                        {

                            if (Manager_NGUI.NowGarageParamater == Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_FLAG1)
                            {
                                if (Manager_PlayerPrefs.Instance.localTank[i].EquitFlag1 == c.Value.Index && i == Manager_PlayerPrefs.Instance.NowTank)
                                    break;
                            }
                            if (Manager_NGUI.NowGarageParamater == Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_FLAG2)
                            {
                                if (Manager_PlayerPrefs.Instance.localTank[i].EquitFlag2 == c.Value.Index && i == Manager_PlayerPrefs.Instance.NowTank)
                                    break;
                            }
                            if (Manager_NGUI.NowGarageParamater == Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_FLAG3)
                            {
                                if (Manager_PlayerPrefs.Instance.localTank[i].EquitFlag3 == c.Value.Index && i == Manager_PlayerPrefs.Instance.NowTank)
                                    break;
                            }

                            if (Manager_PlayerPrefs.Instance.localTank[i].EquitFlag1 != c.Value.Index
                                && Manager_PlayerPrefs.Instance.localTank[i].EquitFlag2 != c.Value.Index
                                && Manager_PlayerPrefs.Instance.localTank[i].EquitFlag3 != c.Value.Index)
                            {
                                
                            }
                            else
                                dub = true;


                        }
                        if (dub != false)
                            continue;

						// Flag rows use the FlagScroll prefab instead of EquitScroll.
						SEquitScroll = Manager_Instance.Instance.LoadPrefab("Prefabs/2D/FlagScroll");
						if (SEquitScroll == null)
							return;


						GameObject Instances = GameObject.Instantiate(SEquitScroll) as GameObject;
						Instances.transform.parent = transform;
						Instances.transform.localScale = Vector3.one;

						TweenPosition.Begin(Instances, 0.0f, new Vector3(0.0f, Y, 0.0f));
						if (Camera.main.aspect >= 1.7f)
						{
                            TweenPosition.Begin(Instances, 0.0f, new Vector3(-5.0f, Y, 0.0f));
						}
						else if (Camera.main.aspect >= 1.55f)
						{
                            TweenPosition.Begin(Instances, 0.0f, new Vector3(-38.0f, Y, 0.0f));
							Instances.transform.localScale = new Vector3(0.92f, 1.0f, 1.0f);
						}
						else if (Camera.main.aspect >= 1.5f)
						{
                            TweenPosition.Begin(Instances, 0.0f, new Vector3(-60.0f, Y, 0.0f));
							Instances.transform.localScale = new Vector3(0.85f, 1.0f, 1.0f);
						}
						else
						{
                            TweenPosition.Begin(Instances, 0.0f, new Vector3(-96.0f, Y, 0.0f));
							Instances.transform.localScale = new Vector3(0.76f, 1.0f, 1.0f);
						}
						// Name and tier come from Flag_TB through ItemType_Variable1.
						Instances.transform.FindChild("EquitWeaponNameLabel").GetComponent<UILabel>().text = Manager_CSV.Instance.CSVParser_Flag_TB._DataMap[Manager_CSV.Instance.CSVParser_Item_TB._DataMap[c.Value.name].ItemType_Variable1].Name_EN;
						Instances.transform.FindChild("EquitSprite").GetComponent<UISprite>().spriteName = Manager_CSV.Instance.CSVParser_Item_TB._DataMap[c.Value.name].Icon_Resource;
						Instances.transform.FindChild("TierLabel").GetComponent<UILabel>().text = "Tier_" + Manager_CSV.Instance.CSVParser_Flag_TB._DataMap[Manager_CSV.Instance.CSVParser_Item_TB._DataMap[c.Value.name].ItemType_Variable1].Tier.ToString();
						Instances.transform.FindChild("EquitInfoLabel").GetComponent<UILabel>().text = Manager_CSV.Instance.CSVParser_String_TB._DataMap[Manager_CSV.Instance.CSVParser_Item_TB._DataMap[c.Value.name].StringID.ToString()].Desc_EN;

						Equiping(c.Value.Index, c.Value.name, Instances);

						// Tracked like the other rows for destruction and refresh.
						TempPart.Add(Instances.gameObject);	
						Instances.GetComponent<UI_ItemInfo>().ItemInfo = Manager_CSV.Instance.CSVParser_Item_TB._DataMap[c.Value.name];
						Instances.GetComponent<UI_EquipInfo>().ItemInfoindex = c.Value.Index;
						Y -= 210.0f;
					}
				}
			}
		}
	}//-페이지 설정	




	/// <summary>
	/// Refreshes every row's button from the current tank, using the index and item record stored
	/// on each row by Setpanel. ClosePopup is called inside the loop, once per row, and never when
	/// TempPart is empty.
	/// </summary>
	public void EquitChange()
	{
		foreach (GameObject o in TempPart)
		{
			// The stored Item_TB row's Item_IndexID becomes the name key that Equiping looks up in
			// Item_TB again.
			Equiping(o.GetComponent<UI_EquipInfo>().ItemInfoindex, o.GetComponent<UI_ItemInfo>().ItemInfo.Item_IndexID, o);

			Manager_Instance.Instance.manager_ngui.ClosePopup();
		}
	}

	/// <summary>
	/// Sets a row's three controls from whether Items is held in a slot of the current tank that
	/// matches the item's type. Equipped rows get sprite "bt_equip", label "UNEQUIP" and a hidden
	/// SellButton; other rows get "bt_change", "CAHNGE" and a visible SellButton. The type comes
	/// from Item_TB keyed by name, and a type outside the five cases leaves the row unchanged.
	/// </summary>
	private void Equiping(int Items, string name, GameObject Instances)
	{
		switch (Manager_CSV.Instance.CSVParser_Item_TB._DataMap[name].ItemType)
		{
			case "ItemType_Body":
				// For bodies, the only check is the single EquitBody slot.
				if (Manager_PlayerPrefs.Instance.NowTankInfo().EquitBody != Items)
				{
					Instances.transform.FindChild("EquitButton").GetComponent<UISprite>().spriteName = "bt_change";
					Instances.transform.FindChild("IsEquipLabel").GetComponent<UILabel>().text = "CAHNGE";
					Instances.transform.FindChild("SellButton").gameObject.SetActive(true);
				}
				else
				{
					Instances.transform.FindChild("EquitButton").GetComponent<UISprite>().spriteName = "bt_equip";
					Instances.transform.FindChild("IsEquipLabel").GetComponent<UILabel>().text = "UNEQUIP";
					Instances.transform.FindChild("SellButton").gameObject.SetActive(false);
				}
				break;
			case "ItemType_Turret":

				// Any of the five turret slots counts as equipped. This method does not check
				// which slot the open garage edits.
				if (Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret1 == Items)
				{
					Instances.transform.FindChild("EquitButton").GetComponent<UISprite>().spriteName = "bt_equip";
					Instances.transform.FindChild("IsEquipLabel").GetComponent<UILabel>().text = "UNEQUIP";
					Instances.transform.FindChild("SellButton").gameObject.SetActive(false);
				}


				else if (Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret2 == Items)
				{
					Instances.transform.FindChild("EquitButton").GetComponent<UISprite>().spriteName = "bt_equip";
					Instances.transform.FindChild("IsEquipLabel").GetComponent<UILabel>().text = "UNEQUIP";
					Instances.transform.FindChild("SellButton").gameObject.SetActive(false);
				}

				else if (Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret3 == Items)
				{
					Instances.transform.FindChild("EquitButton").GetComponent<UISprite>().spriteName = "bt_equip";
					Instances.transform.FindChild("IsEquipLabel").GetComponent<UILabel>().text = "UNEQUIP";
					Instances.transform.FindChild("SellButton").gameObject.SetActive(false);
				}

				else if (Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret4 == Items)
				{
					Instances.transform.FindChild("EquitButton").GetComponent<UISprite>().spriteName = "bt_equip";
					Instances.transform.FindChild("IsEquipLabel").GetComponent<UILabel>().text = "UNEQUIP";
					Instances.transform.FindChild("SellButton").gameObject.SetActive(false);
				}

				else if (Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret5 == Items)
				{
					Instances.transform.FindChild("EquitButton").GetComponent<UISprite>().spriteName = "bt_equip";
					Instances.transform.FindChild("IsEquipLabel").GetComponent<UILabel>().text = "UNEQUIP";
					Instances.transform.FindChild("SellButton").gameObject.SetActive(false);
				}




				else
				{
					Instances.transform.FindChild("EquitButton").GetComponent<UISprite>().spriteName = "bt_change";
					Instances.transform.FindChild("IsEquipLabel").GetComponent<UILabel>().text = "CAHNGE";
					Instances.transform.FindChild("SellButton").gameObject.SetActive(true);
				}
				break;
			case "ItemType_Mg":

				// Same rule over the three machine-gun slots of the current tank.
				if (Manager_PlayerPrefs.Instance.NowTankInfo().EquitMachineGun1 == Items)
				{
					Instances.transform.FindChild("EquitButton").GetComponent<UISprite>().spriteName = "bt_equip";
					Instances.transform.FindChild("IsEquipLabel").GetComponent<UILabel>().text = "UNEQUIP";
					Instances.transform.FindChild("SellButton").gameObject.SetActive(false);
				}


				else if (Manager_PlayerPrefs.Instance.NowTankInfo().EquitMachineGun2 == Items)
				{
					Instances.transform.FindChild("EquitButton").GetComponent<UISprite>().spriteName = "bt_equip";
					Instances.transform.FindChild("IsEquipLabel").GetComponent<UILabel>().text = "UNEQUIP";
					Instances.transform.FindChild("SellButton").gameObject.SetActive(false);
				}

				else if (Manager_PlayerPrefs.Instance.NowTankInfo().EquitMachineGun3 == Items)
				{
					Instances.transform.FindChild("EquitButton").GetComponent<UISprite>().spriteName = "bt_equip";
					Instances.transform.FindChild("IsEquipLabel").GetComponent<UILabel>().text = "UNEQUIP";
					Instances.transform.FindChild("SellButton").gameObject.SetActive(false);
				}
				else
				{
					Instances.transform.FindChild("EquitButton").GetComponent<UISprite>().spriteName = "bt_change";
					Instances.transform.FindChild("IsEquipLabel").GetComponent<UILabel>().text = "CAHNGE";
					Instances.transform.FindChild("SellButton").gameObject.SetActive(true);
				}
				break;
			case "ItemType_Flag":

				// Same rule over the three flag slots of the current tank.
				if (Manager_PlayerPrefs.Instance.NowTankInfo().EquitFlag1 == Items)
				{
					Instances.transform.FindChild("EquitButton").GetComponent<UISprite>().spriteName = "bt_equip";
					Instances.transform.FindChild("IsEquipLabel").GetComponent<UILabel>().text = "UNEQUIP";
					Instances.transform.FindChild("SellButton").gameObject.SetActive(false);
				}

				else if (Manager_PlayerPrefs.Instance.NowTankInfo().EquitFlag2 == Items)
				{
					Instances.transform.FindChild("EquitButton").GetComponent<UISprite>().spriteName = "bt_equip";
					Instances.transform.FindChild("IsEquipLabel").GetComponent<UILabel>().text = "UNEQUIP";
					Instances.transform.FindChild("SellButton").gameObject.SetActive(false);
				}

				else if (Manager_PlayerPrefs.Instance.NowTankInfo().EquitFlag3 == Items)
				{
					Instances.transform.FindChild("EquitButton").GetComponent<UISprite>().spriteName = "bt_equip";
					Instances.transform.FindChild("IsEquipLabel").GetComponent<UILabel>().text = "UNEQUIP";
					Instances.transform.FindChild("SellButton").gameObject.SetActive(false);
				}
				else
				{
					Instances.transform.FindChild("EquitButton").GetComponent<UISprite>().spriteName = "bt_change";
					Instances.transform.FindChild("IsEquipLabel").GetComponent<UILabel>().text = "CAHNGE";
					Instances.transform.FindChild("SellButton").gameObject.SetActive(true);
				}
				break;
			case "ItemType_Commander":
				// A commander counts as equipped only when it matches the current tank's
				// EquitCommander.
				if (Manager_PlayerPrefs.Instance.NowTankInfo().EquitCommander != Items)
				{
					Instances.transform.FindChild("EquitButton").GetComponent<UISprite>().spriteName = "bt_change";
					Instances.transform.FindChild("IsEquipLabel").GetComponent<UILabel>().text = "CAHNGE";
					Instances.transform.FindChild("SellButton").gameObject.SetActive(true);
				}
				else
				{
					Instances.transform.FindChild("EquitButton").GetComponent<UISprite>().spriteName = "bt_equip";
					Instances.transform.FindChild("IsEquipLabel").GetComponent<UILabel>().text = "UNEQUIP";
					Instances.transform.FindChild("SellButton").gameObject.SetActive(false);
				}
				break;
		}



	}


    /// <summary>
    /// Unity calls this on deactivation, and Update also calls it directly before a rebuild.
    /// Destroy takes effect at the end of the frame, so old rows still exist while a same-frame
    /// rebuild creates new ones.
    /// </summary>
    void OnDisable()
    {
        foreach (GameObject o in TempPart)
        {
            Destroy(o);
        }
        // A fresh list replaces the old one, so later EquitChange calls see only rows from the
        // next build.
        TempPart = new List<GameObject>();
        // Reset so the next ordinary enable starts at clip offset 0; Update reads the offset after
        // this line to keep it.
        RememberY = 0;
    }
}
