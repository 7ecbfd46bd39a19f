/*
 * Drives the in-battle skill bar for up to five commander skill slots. OnEnable reads the equipped
 * commander of the current tank, hides slots with no skill, and sets each shown button's sprite
 * from the skill table icon plus that slot's tier. It then calls SkillSet, which clears every
 * timer and fills every slider. When something calls ResetSkillTemp with a slot index, that slot's
 * cooldown is loaded from the skill table and the skill is fired through ActiveSkill. Update then
 * counts each slot's active time, or else its cooldown, down per frame and drives the matching
 * slider and label.
 */
using UnityEngine;
public class UI_Skillprogress : MonoBehaviour 
{	
	/// <summary>
	/// Per slot, CoolTimeMax holds the full cooldown in seconds and CoolTime the part left. Update
	/// shows 1 - CoolTime/CoolTimeMax, so both must be set together, as ResetSkillTemp does.
	/// </summary>
	public float Skill1CoolTimeMax;
	public float Skill1CoolTime;
	/// <summary>
	/// ActiveTimeMax and ActiveTime pair the same way for the active-phase overlay. Only ActiveTime
	/// is public, and while it is above zero the slot's cooldown does not tick.
	/// </summary>
	float Skill1ActiveTimeMax;
	public float Skill1ActiveTime;

	public float Skill2CoolTimeMax;
	public float Skill2CoolTime;
	float Skill2ActiveTimeMax;
	public float Skill2ActiveTime;

	public float Skill3CoolTimeMax;
	public float Skill3CoolTime;
	float Skill3ActiveTimeMax;
	public float Skill3ActiveTime;

	public float Skill4CoolTimeMax;
	public float Skill4CoolTime;
	float Skill4ActiveTimeMax;
	public float Skill4ActiveTime;

	public float Skill5CoolTimeMax;
	public float Skill5CoolTime;
	float Skill5ActiveTimeMax;
	public float Skill5ActiveTime;

	/// <summary>
	/// One label per slot serves both phases: Update writes whichever of the active or cooldown
	/// time is counting into it.
	/// </summary>
	UILabel Skill1CoolTimelabel;
	UILabel Skill2CoolTimelabel;
	UILabel Skill3CoolTimelabel;
	UILabel Skill4CoolTimelabel;
	UILabel Skill5CoolTimelabel;

	/// <summary>
	/// Per slot, SkillNSlider fills the button icon during the cooldown and isSkillNSlider fills
	/// the active-phase overlay. When the active phase ends, Update hides the overlay and shows the
	/// cooldown slider.
	/// </summary>
	UISlider Skill1Slider;
	UISlider isSkill1Slider;
	UISlider GlowSprite1;

	UISlider Skill2Slider;
	UISlider isSkill2Slider;
	UISlider GlowSprite2;

	UISlider Skill3Slider;
	UISlider isSkill3Slider;
	UISlider GlowSprite3;

	UISlider Skill4Slider;
	UISlider isSkill4Slider;
	UISlider GlowSprite4;

	UISlider Skill5Slider;
	UISlider isSkill5Slider;
	UISlider GlowSprite5;

	/// <summary>
	/// Caches each slot's label and sliders by child path under SkillButton1 to SkillButton5. These
	/// exact child names must exist: a missing one makes FindChild return null, and the chained
	/// GetComponentInChildren call then throws.
	/// </summary>
	void Awake()
	{
		Skill1CoolTimelabel = transform.FindChild("SkillButton1/CoolTimeLabel").GetComponentInChildren<UILabel>();
		Skill1Slider = transform.FindChild("SkillButton1/ActiveSprite").GetComponentInChildren<UISlider>();
		isSkill1Slider = transform.FindChild("SkillButton1/IsActiveSprite").GetComponentInChildren<UISlider>();
		GlowSprite1 = transform.FindChild("SkillButton1/IsActiveSprite/GlowSprite").GetComponentInChildren<UISlider>();


		Skill2CoolTimelabel = transform.FindChild("SkillButton2/CoolTimeLabel").GetComponentInChildren<UILabel>();
		Skill2Slider = transform.FindChild("SkillButton2/ActiveSprite").GetComponentInChildren<UISlider>();
		isSkill2Slider = transform.FindChild("SkillButton2/IsActiveSprite").GetComponentInChildren<UISlider>();
		GlowSprite2 = transform.FindChild("SkillButton2/IsActiveSprite/GlowSprite").GetComponentInChildren<UISlider>();



		Skill3CoolTimelabel = transform.FindChild("SkillButton3/CoolTimeLabel").GetComponentInChildren<UILabel>();

		Skill3Slider = transform.FindChild("SkillButton3/ActiveSprite").GetComponentInChildren<UISlider>();
		isSkill3Slider = transform.FindChild("SkillButton3/IsActiveSprite").GetComponentInChildren<UISlider>();
		GlowSprite3 = transform.FindChild("SkillButton3/IsActiveSprite/GlowSprite").GetComponentInChildren<UISlider>();
		

		Skill4CoolTimelabel = transform.FindChild("SkillButton4/CoolTimeLabel").GetComponentInChildren<UILabel>();
		Skill4Slider = transform.FindChild("SkillButton4/ActiveSprite").GetComponentInChildren<UISlider>();
		isSkill4Slider = transform.FindChild("SkillButton4/IsActiveSprite").GetComponentInChildren<UISlider>();
		GlowSprite4 = transform.FindChild("SkillButton4/IsActiveSprite/GlowSprite").GetComponentInChildren<UISlider>();


		Skill5CoolTimelabel = transform.FindChild("SkillButton5/CoolTimeLabel").GetComponentInChildren<UILabel>();
		Skill5Slider = transform.FindChild("SkillButton5/ActiveSprite").GetComponentInChildren<UISlider>();
		isSkill5Slider = transform.FindChild("SkillButton5/IsActiveSprite").GetComponentInChildren<UISlider>();
		GlowSprite5 = transform.FindChild("SkillButton5/IsActiveSprite/GlowSprite").GetComponentInChildren<UISlider>();


		// Active overlays and countdown labels start hidden, so a fresh bar shows only the skill
		// icons.
		isSkill1Slider.gameObject.SetActive(false);
		isSkill2Slider.gameObject.SetActive(false);
		isSkill3Slider.gameObject.SetActive(false);
		isSkill4Slider.gameObject.SetActive(false);
		isSkill5Slider.gameObject.SetActive(false);

		Skill1CoolTimelabel.gameObject.SetActive(false);
		Skill2CoolTimelabel.gameObject.SetActive(false);
		Skill3CoolTimelabel.gameObject.SetActive(false);
		Skill4CoolTimelabel.gameObject.SetActive(false);
		Skill5CoolTimelabel.gameObject.SetActive(false);
	}

	/// <summary>
	/// Returns every slot to the ready state. All timers go to zero so Update skips them, both
	/// sliders fill to 1.0, and labels and active overlays are hidden. It runs at the end of
	/// OnEnable, so re-enabling the bar drops any running cooldown.
	/// </summary>
	void SkillSet()
	{
		Skill1ActiveTimeMax = 0;
		Skill1ActiveTime = 0;

		
		Skill2ActiveTimeMax = 0;
		Skill2ActiveTime = 0;
		

		Skill3ActiveTimeMax = 0;
		Skill3ActiveTime = 0;
		

		Skill4ActiveTimeMax = 0;
		Skill4ActiveTime = 0;
		Skill5ActiveTimeMax = 0;
		Skill5ActiveTime = 0;


		Skill1CoolTimeMax = 0f;
		Skill1CoolTime = 0;
		Skill2CoolTimeMax = 0;
		Skill2CoolTime = 0;
		Skill3CoolTimeMax = 0;
		Skill3CoolTime = 0;
		Skill4CoolTimeMax = 0;
		Skill4CoolTime = 0;
		Skill5CoolTimeMax = 0;
		Skill5CoolTime = 0;

		// A value of 1 is the finished end of Update's 1 - remaining/max fill, so a full slider
		// reads as ready.
		Skill1Slider.value = 1.0f;
		isSkill1Slider.value = 1.0f;
		Skill2Slider.value = 1.0f;
		isSkill2Slider.value = 1.0f;
		Skill3Slider.value = 1.0f;
		isSkill3Slider.value = 1.0f;
		Skill4Slider.value = 1.0f;
		isSkill4Slider.value = 1.0f;
		Skill5Slider.value = 1.0f;
		isSkill5Slider.value = 1.0f;


		Skill1CoolTimelabel.gameObject.SetActive(false);
		Skill2CoolTimelabel.gameObject.SetActive(false);
		Skill3CoolTimelabel.gameObject.SetActive(false);
		Skill4CoolTimelabel.gameObject.SetActive(false);
		Skill5CoolTimelabel.gameObject.SetActive(false);

		isSkill1Slider.gameObject.SetActive(false);
		isSkill2Slider.gameObject.SetActive(false);
		isSkill3Slider.gameObject.SetActive(false);
		isSkill4Slider.gameObject.SetActive(false);
		isSkill5Slider.gameObject.SetActive(false);
	}

	/// <summary>
	/// Looks up the equipped commander of the current tank afresh for each check. A slot with a
	/// null or empty skill id has its button hidden; otherwise the button is shown and its icon set
	/// from the skill table entry for that id.
	/// </summary>
	void OnEnable()
	{

		if(Manager_PlayerPrefs.Instance.CommanderItem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitCommander].Skill1 == null ||
		   Manager_PlayerPrefs.Instance.CommanderItem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitCommander].Skill1 == string.Empty)
		{
			// Slot 1 alone logs the empty value before hiding its button.
			print(Manager_PlayerPrefs.Instance.CommanderItem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitCommander].Skill1);
			transform.FindChild("SkillButton1").gameObject.SetActive(false);
		}
		else
		{
			transform.FindChild("SkillButton1").gameObject.SetActive(true);
			
			// The sprite name is the table icon name with the slot's tier number appended, so tier
			// 2 adds "2" to the end of the icon name. The same name goes on the cooldown slider's
			// sprite so its fill matches the button.
			transform.FindChild("SkillButton1").GetComponent<UISprite>().spriteName =
				Manager_CSV.Instance.CSVParser_Skill_TB._DataMap[Manager_PlayerPrefs.Instance.CommanderItem [Manager_PlayerPrefs.Instance.NowTankInfo ().EquitCommander].Skill1].Icon
					+Manager_PlayerPrefs.Instance.CommanderItem [Manager_PlayerPrefs.Instance.NowTankInfo ().EquitCommander].Skill1Tier;
			

			Skill1Slider.GetComponent<UISprite>().spriteName = 
				(Manager_CSV.Instance.CSVParser_Skill_TB._DataMap[Manager_PlayerPrefs.Instance.CommanderItem [Manager_PlayerPrefs.Instance.NowTankInfo ().EquitCommander].Skill1].Icon
				 +Manager_PlayerPrefs.Instance.CommanderItem [Manager_PlayerPrefs.Instance.NowTankInfo ().EquitCommander].Skill1Tier);
		}

		// Slots 2 to 5 repeat slot 1's check and icon setup, without the log line.
		if(Manager_PlayerPrefs.Instance.CommanderItem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitCommander].Skill2 == null ||
		   Manager_PlayerPrefs.Instance.CommanderItem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitCommander].Skill2 == string.Empty)
		{
			transform.FindChild("SkillButton2").gameObject.SetActive(false);
		}
		else
		{
			transform.FindChild("SkillButton2").gameObject.SetActive(true);
			transform.FindChild("SkillButton2").GetComponent<UISprite>().spriteName =
				(Manager_CSV.Instance.CSVParser_Skill_TB._DataMap[Manager_PlayerPrefs.Instance.CommanderItem [Manager_PlayerPrefs.Instance.NowTankInfo ().EquitCommander].Skill2].Icon
				 +Manager_PlayerPrefs.Instance.CommanderItem [Manager_PlayerPrefs.Instance.NowTankInfo ().EquitCommander].Skill2Tier);


			Skill2Slider.GetComponent<UISprite>().spriteName = 
				(Manager_CSV.Instance.CSVParser_Skill_TB._DataMap[Manager_PlayerPrefs.Instance.CommanderItem [Manager_PlayerPrefs.Instance.NowTankInfo ().EquitCommander].Skill2].Icon
				 +Manager_PlayerPrefs.Instance.CommanderItem [Manager_PlayerPrefs.Instance.NowTankInfo ().EquitCommander].Skill2Tier);
		}

		if(Manager_PlayerPrefs.Instance.CommanderItem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitCommander].Skill3 == null ||
		   Manager_PlayerPrefs.Instance.CommanderItem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitCommander].Skill3 == string.Empty)
		{
			transform.FindChild("SkillButton3").gameObject.SetActive(false);
		}
		else
		{
			transform.FindChild("SkillButton3").gameObject.SetActive(true);
			transform.FindChild("SkillButton3").GetComponent<UISprite>().spriteName = 
			(Manager_CSV.Instance.CSVParser_Skill_TB._DataMap[Manager_PlayerPrefs.Instance.CommanderItem [Manager_PlayerPrefs.Instance.NowTankInfo ().EquitCommander].Skill3].Icon
			 +Manager_PlayerPrefs.Instance.CommanderItem [Manager_PlayerPrefs.Instance.NowTankInfo ().EquitCommander].Skill3Tier);

			Skill3Slider.GetComponent<UISprite>().spriteName = 
				(Manager_CSV.Instance.CSVParser_Skill_TB._DataMap[Manager_PlayerPrefs.Instance.CommanderItem [Manager_PlayerPrefs.Instance.NowTankInfo ().EquitCommander].Skill3].Icon
				 +Manager_PlayerPrefs.Instance.CommanderItem [Manager_PlayerPrefs.Instance.NowTankInfo ().EquitCommander].Skill3Tier);
		}

		if(Manager_PlayerPrefs.Instance.CommanderItem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitCommander].Skill4 == null ||
		   Manager_PlayerPrefs.Instance.CommanderItem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitCommander].Skill4 == string.Empty)
		{
			transform.FindChild("SkillButton4").gameObject.SetActive(false);
		} 
		else
		{
			transform.FindChild("SkillButton4").gameObject.SetActive(true);
			transform.FindChild("SkillButton4").GetComponent<UISprite>().spriteName = 
			(Manager_CSV.Instance.CSVParser_Skill_TB._DataMap[Manager_PlayerPrefs.Instance.CommanderItem [Manager_PlayerPrefs.Instance.NowTankInfo ().EquitCommander].Skill4].Icon
			 +Manager_PlayerPrefs.Instance.CommanderItem [Manager_PlayerPrefs.Instance.NowTankInfo ().EquitCommander].Skill4Tier);


			Skill4Slider.GetComponent<UISprite>().spriteName = 
				(Manager_CSV.Instance.CSVParser_Skill_TB._DataMap[Manager_PlayerPrefs.Instance.CommanderItem [Manager_PlayerPrefs.Instance.NowTankInfo ().EquitCommander].Skill4].Icon
				 +Manager_PlayerPrefs.Instance.CommanderItem [Manager_PlayerPrefs.Instance.NowTankInfo ().EquitCommander].Skill4Tier);

		}

		if(Manager_PlayerPrefs.Instance.CommanderItem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitCommander].Skill5 == null ||
		   Manager_PlayerPrefs.Instance.CommanderItem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitCommander].Skill5 == string.Empty)
		{
			transform.FindChild("SkillButton5").gameObject.SetActive(false);
		} 
		else
		{
			transform.FindChild("SkillButton5").gameObject.SetActive(true);
			transform.FindChild("SkillButton5").GetComponent<UISprite>().spriteName =
			(Manager_CSV.Instance.CSVParser_Skill_TB._DataMap[Manager_PlayerPrefs.Instance.CommanderItem [Manager_PlayerPrefs.Instance.NowTankInfo ().EquitCommander].Skill5].Icon
			 +Manager_PlayerPrefs.Instance.CommanderItem [Manager_PlayerPrefs.Instance.NowTankInfo ().EquitCommander].Skill5Tier);

			Skill5Slider.GetComponent<UISprite>().spriteName = 
				(Manager_CSV.Instance.CSVParser_Skill_TB._DataMap[Manager_PlayerPrefs.Instance.CommanderItem [Manager_PlayerPrefs.Instance.NowTankInfo ().EquitCommander].Skill5].Icon
				 +Manager_PlayerPrefs.Instance.CommanderItem [Manager_PlayerPrefs.Instance.NowTankInfo ().EquitCommander].Skill5Tier);

		}

		// The reset runs after the icons are set and on every enable, so every shown slot starts
		// ready.
		SkillSet ();
	}
	/// <summary>
	/// Starts slot SkillIndex (0 to 4, for SkillButton1 to SkillButton5) on cooldown and fires its
	/// skill. Any other index throws when reading the five-entry Skill array, before any field
	/// changes.
	/// </summary>
	public void ResetSkillTemp(int SkillIndex)
	{
		Manager_PlayerPrefs.Commander Commander = Manager_PlayerPrefs.Instance.CommanderItem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitCommander];
		// The commander's five skill ids and tiers go into parallel arrays so one index selects
		// both.
		string[] Skill = { Commander.Skill1, Commander.Skill2, Commander.Skill3, Commander.Skill4, Commander.Skill5 };
		int[] SkillTier = { Commander.Skill1Tier, Commander.Skill2Tier, Commander.Skill3Tier, Commander.Skill4Tier, Commander.Skill5Tier };
		// The table cooldown is scaled by 0.001; a CoolTime of 12000 gives 12 seconds of countdown
		// in Update, which subtracts Time.deltaTime.
		float CoolTime = Manager_CSV.Instance.CSVParser_Skill_TB._DataMap[Skill[SkillIndex]].CoolTime * 0.001f;

		// Max and remaining are set equal, so the fill starts at 1 - 1 = 0 and rises as Update
		// counts down. The label is shown here, and Update hides it when the count reaches zero.
		switch (SkillIndex)
		{
		case 0:
			Skill1CoolTimeMax = Skill1CoolTime = CoolTime;
			Skill1CoolTimelabel.gameObject.SetActive(true);
			break;
		case 1:
			Skill2CoolTimeMax = Skill2CoolTime = CoolTime;
			Skill2CoolTimelabel.gameObject.SetActive(true);
			break;
		case 2:
			Skill3CoolTimeMax = Skill3CoolTime = CoolTime;
			Skill3CoolTimelabel.gameObject.SetActive(true);
			break;
		case 3:
			Skill4CoolTimeMax = Skill4CoolTime = CoolTime;
			Skill4CoolTimelabel.gameObject.SetActive(true);
			break;
		case 4:
			Skill5CoolTimeMax = Skill5CoolTime = CoolTime;
			Skill5CoolTimelabel.gameObject.SetActive(true);
			break;
		}
		// This runs after the cooldown is set, so the cooldown starts even when ActiveSkill finds
		// nothing to run.
		ActiveSkill(Skill[SkillIndex], SkillTier[SkillIndex]);
	}

	/// <summary>
	/// Runs a skill only when its table SkillType is exactly "SkillType_Active". The tier picks
	/// which SkillType_VariableN column (1 to 5) is converted to int, and the skill id picks which
	/// PlayerSkill method receives it. Passive skills, tiers outside 1 to 5 and ids other than the
	/// four listed do nothing.
	/// </summary>
	void ActiveSkill(string ActiveSkillindex, int SkillTier)
	{
		if(Manager_CSV.Instance.CSVParser_Skill_TB._DataMap[ActiveSkillindex].SkillType == "SkillType_Active")
		{

			// Example: Skill_00002 at tier 3 passes SkillType_Variable3, as an int, to
			// PlayerSkill.Bomber.
			switch (SkillTier)
			{
			case 1:
				// Each tier case tests the same four ids; only the column number changes.
				if(ActiveSkillindex == "Skill_00001")
				{
					// The column value must convert to an int, or System.Convert.ToInt32 throws
					// and the skill is not fired.
					PlayerSkill.Artillery_support (System.Convert.ToInt32(Manager_CSV.Instance.CSVParser_Skill_TB._DataMap[ActiveSkillindex].SkillType_Variable1));
				}
				else if(ActiveSkillindex == "Skill_00002")
				{
					PlayerSkill.Bomber (System.Convert.ToInt32(Manager_CSV.Instance.CSVParser_Skill_TB._DataMap[ActiveSkillindex].SkillType_Variable1));
				}
				else if(ActiveSkillindex == "Skill_00003")
				{
					PlayerSkill.Ranger(System.Convert.ToInt32(Manager_CSV.Instance.CSVParser_Skill_TB._DataMap[ActiveSkillindex].SkillType_Variable1));
				}
				else if(ActiveSkillindex == "Skill_00022")
				{
					PlayerSkill.Shamern(System.Convert.ToInt32(Manager_CSV.Instance.CSVParser_Skill_TB._DataMap[ActiveSkillindex].SkillType_Variable1));
				}

				break;

			case 2:
				if(ActiveSkillindex == "Skill_00001")
				{
					PlayerSkill.Artillery_support (System.Convert.ToInt32(Manager_CSV.Instance.CSVParser_Skill_TB._DataMap[ActiveSkillindex].SkillType_Variable2));

				}
				else if(ActiveSkillindex == "Skill_00002")
				{
					PlayerSkill.Bomber (System.Convert.ToInt32(Manager_CSV.Instance.CSVParser_Skill_TB._DataMap[ActiveSkillindex].SkillType_Variable2));
				}
				else if(ActiveSkillindex == "Skill_00003")
				{
					PlayerSkill.Ranger(System.Convert.ToInt32(Manager_CSV.Instance.CSVParser_Skill_TB._DataMap[ActiveSkillindex].SkillType_Variable2));
				}
				else if(ActiveSkillindex == "Skill_00022")
				{
					PlayerSkill.Shamern(System.Convert.ToInt32(Manager_CSV.Instance.CSVParser_Skill_TB._DataMap[ActiveSkillindex].SkillType_Variable2));
				}


				break;
				
			case 3:
				if(ActiveSkillindex == "Skill_00001")
				{
					PlayerSkill.Artillery_support (System.Convert.ToInt32(Manager_CSV.Instance.CSVParser_Skill_TB._DataMap[ActiveSkillindex].SkillType_Variable3));

				}
				else if(ActiveSkillindex == "Skill_00002")
				{
					PlayerSkill.Bomber (System.Convert.ToInt32(Manager_CSV.Instance.CSVParser_Skill_TB._DataMap[ActiveSkillindex].SkillType_Variable3));
				}
				else if(ActiveSkillindex == "Skill_00003")
				{
					PlayerSkill.Ranger(System.Convert.ToInt32(Manager_CSV.Instance.CSVParser_Skill_TB._DataMap[ActiveSkillindex].SkillType_Variable3));
				}
				else if(ActiveSkillindex == "Skill_00022")
				{
					PlayerSkill.Shamern(System.Convert.ToInt32(Manager_CSV.Instance.CSVParser_Skill_TB._DataMap[ActiveSkillindex].SkillType_Variable3));
				}

				break;

			case 4:
				if(ActiveSkillindex == "Skill_00001")
				{
					PlayerSkill.Artillery_support (System.Convert.ToInt32(Manager_CSV.Instance.CSVParser_Skill_TB._DataMap[ActiveSkillindex].SkillType_Variable4));

				}
				else if(ActiveSkillindex == "Skill_00002")
				{
					PlayerSkill.Bomber (System.Convert.ToInt32(Manager_CSV.Instance.CSVParser_Skill_TB._DataMap[ActiveSkillindex].SkillType_Variable4));
				}
				else if(ActiveSkillindex == "Skill_00003")
				{
					PlayerSkill.Ranger(System.Convert.ToInt32(Manager_CSV.Instance.CSVParser_Skill_TB._DataMap[ActiveSkillindex].SkillType_Variable4));
				}
				else if(ActiveSkillindex == "Skill_00022")
				{
					PlayerSkill.Shamern(System.Convert.ToInt32(Manager_CSV.Instance.CSVParser_Skill_TB._DataMap[ActiveSkillindex].SkillType_Variable4));
				}
				break;

			case 5:
				if(ActiveSkillindex == "Skill_00001")
				{
					PlayerSkill.Artillery_support (System.Convert.ToInt32(Manager_CSV.Instance.CSVParser_Skill_TB._DataMap[ActiveSkillindex].SkillType_Variable5));

				}
				else if(ActiveSkillindex == "Skill_00002")
				{
					PlayerSkill.Bomber (System.Convert.ToInt32(Manager_CSV.Instance.CSVParser_Skill_TB._DataMap[ActiveSkillindex].SkillType_Variable5));
				}
				else if(ActiveSkillindex == "Skill_00003")
				{
					PlayerSkill.Ranger(System.Convert.ToInt32(Manager_CSV.Instance.CSVParser_Skill_TB._DataMap[ActiveSkillindex].SkillType_Variable5));
				}
				else if(ActiveSkillindex == "Skill_00022")
				{
					PlayerSkill.Shamern(System.Convert.ToInt32(Manager_CSV.Instance.CSVParser_Skill_TB._DataMap[ActiveSkillindex].SkillType_Variable5));
				}

				break;
			}
		}
		else if(Manager_CSV.Instance.CSVParser_Skill_TB._DataMap[ActiveSkillindex].SkillType == "SkillType_Passive")
		{
		}
	}


	/// <summary>
	/// Ticks all five slots independently each frame. Per slot the active phase wins: the cooldown
	/// branch runs only on frames where ActiveTime is not above zero, so a cooldown set during an
	/// active phase waits for that phase to end.
	/// </summary>
	void Update ()
	{
		if(Skill1ActiveTime > 0)
		{
			Skill1ActiveTime -= Time.deltaTime;

			var ActiveTime = 1.0f - Skill1ActiveTime / Skill1ActiveTimeMax;

			isSkill1Slider.value = ActiveTime;
			Skill1CoolTimelabel.text = Skill1ActiveTime.ToString("0.0");

			// When the active phase ends, the overlay is hidden and the cooldown slider is shown
			// again, so the cooldown branch's fill is visible from the next frame.
			if(Skill1ActiveTime <= 0)
			{

				isSkill1Slider.gameObject.SetActive(false);
				Skill1Slider.gameObject.SetActive(true);
			}
		}
		else if(Skill1CoolTime > 0)
		{
			// The last frame can take the remaining time slightly below zero. The <= 0 test below
			// still ends the countdown, and later frames skip this branch because CoolTime is no
			// longer above zero.
			Skill1CoolTime -= Time.deltaTime;

			// Fill fraction: with a 12 s max and 9 s left, 1 - 9/12 = 0.25 of the icon is filled.
			var CoolTime = 1.0f - Skill1CoolTime / Skill1CoolTimeMax;		
			
			Skill1Slider.value = CoolTime;
			// The "0.0" format shows one decimal and rounds, so 8.96 seconds left displays as
			// "9.0".
			Skill1CoolTimelabel.text = Skill1CoolTime.ToString("0.0");
			
			// Only the label is hidden when the count reaches zero; the slider keeps its last
			// fill, at or near full.
			if(Skill1CoolTime <= 0)
			{
				
				Skill1CoolTimelabel.gameObject.SetActive(false);
			}
		}

		// Slots 2 to 5 repeat slot 1's active-then-cooldown logic, each with its own fields.
		if(Skill2ActiveTime > 0)
		{
			Skill2ActiveTime -= Time.deltaTime;

			var ActiveTime = 1.0f - Skill2ActiveTime / Skill2ActiveTimeMax;

			isSkill2Slider.value = ActiveTime;

			Skill2CoolTimelabel.text = Skill2ActiveTime.ToString("0.0");
			
			if(Skill2ActiveTime <= 0)
			{
				isSkill2Slider.gameObject.SetActive(false);
				Skill2Slider.gameObject.SetActive(true);
			}
		}
		else if(Skill2CoolTime > 0)
		{
			Skill2CoolTime -= Time.deltaTime;

			var CoolTime = 1.0f - Skill2CoolTime / Skill2CoolTimeMax;		

			Skill2Slider.value = CoolTime;
			Skill2CoolTimelabel.text = Skill2CoolTime.ToString("0.0");
			
			if(Skill2CoolTime <= 0)
			{
				
				Skill2CoolTimelabel.gameObject.SetActive(false);
			}
		}

		if(Skill3ActiveTime > 0)
		{
			Skill3ActiveTime -= Time.deltaTime;

			var ActiveTime = 1.0f - Skill3ActiveTime / Skill3ActiveTimeMax;

			isSkill3Slider.value = ActiveTime;

			Skill3CoolTimelabel.text = Skill3ActiveTime.ToString("0.0");
			
			if(Skill3ActiveTime <= 0)
			{
				
				isSkill3Slider.gameObject.SetActive(false);
				Skill3Slider.gameObject.SetActive(true);
			}
		}
		else if(Skill3CoolTime > 0)
		{
			Skill3CoolTime -= Time.deltaTime;
			var CoolTime = 1.0f - Skill3CoolTime / Skill3CoolTimeMax;		
			
			Skill3Slider.value = CoolTime;
			Skill3CoolTimelabel.text = Skill3CoolTime.ToString("0.0");
			
			if(Skill3CoolTime <= 0)
			{
				
				Skill3CoolTimelabel.gameObject.SetActive(false);
			}
		}

		if(Skill4ActiveTime > 0)
		{
			Skill4ActiveTime -= Time.deltaTime;
			var ActiveTime = 1.0f - Skill4ActiveTime / Skill4ActiveTimeMax;
			
			isSkill4Slider.value = ActiveTime;
			Skill4CoolTimelabel.text = Skill4ActiveTime.ToString("0.0");
			
			if(Skill4ActiveTime <= 0)
			{
				
				isSkill4Slider.gameObject.SetActive(false);
				Skill4Slider.gameObject.SetActive(true);
			}
		}
		else if(Skill4CoolTime > 0)
		{
			Skill4CoolTime -= Time.deltaTime;

			var CoolTime = 1.0f - Skill4CoolTime / Skill4CoolTimeMax;		

			Skill4Slider.value = CoolTime;
			Skill4CoolTimelabel.text = Skill4CoolTime.ToString("0.0");
			
			if(Skill4CoolTime <= 0)
			{
				
				Skill4CoolTimelabel.gameObject.SetActive(false);
			}
		}

		if(Skill5ActiveTime > 0)
		{
			Skill5ActiveTime -= Time.deltaTime;
			var ActiveTime = 1.0f - Skill5ActiveTime / Skill5ActiveTimeMax;		

			isSkill5Slider.value = ActiveTime;
			Skill5CoolTimelabel.text = Skill5ActiveTime.ToString("0.0");
			
			if(Skill5ActiveTime <= 0)
			{
				
				isSkill5Slider.gameObject.SetActive(false);
				Skill5Slider.gameObject.SetActive(true);
			}
		}
		else if(Skill5CoolTime > 0)
		{
			// When ResetSkillTemp starts this countdown, CoolTimeMax equals the starting CoolTime,
			// so the fraction runs from 0 up to 1.
			Skill5CoolTime -= Time.deltaTime;
			var CoolTime = 1.0f - Skill5CoolTime / Skill5CoolTimeMax;		

			Skill5Slider.value = CoolTime;
			Skill5CoolTimelabel.text = Skill5CoolTime.ToString("0.0");
			
			// As with the other slots, the label goes off once the cooldown reaches zero, and only
			// ResetSkillTemp shows it again.
			if(Skill5CoolTime <= 0)
			{
				
				Skill5CoolTimelabel.gameObject.SetActive(false);
			}
		}
	}
}
