/*
 * Shows the item being made for the arsenal slot chosen in Manager_NGUI.NowArsenalParamater, or a
 * waiting label when that slot has nothing saved. SetMaking reads the slot's saved item name from
 * Manager_PlayerPrefs, uses it to look up the icon and English name in the item table held by
 * Manager_CSV, and switches the child objects to match. It runs each time the panel is enabled,
 * and again on the next frame whenever the static IsSetMaking flag is raised.
 */
using UnityEngine;

public class UI_ArsenalMakingPanel : MonoBehaviour {
	
	/// <summary>
	/// Static, so it is shared by every instance: the first Update that sees it true refreshes its
	/// own panel and clears the flag, so other instances active at the same time may not see the
	/// request.
	/// </summary>
	public static bool IsSetMaking = false;
	
	public UI_ArsenalMakingPanel() {}
	
	void OnEnable ()
	{
		SetMaking ();
	}

	// Update is called once per frame
	void Update () {
		if(IsSetMaking)
		{
			SetMaking();
			IsSetMaking = false;	
		}
	}
	
	public void SetMaking()
	{
		// Each case follows the same pattern for one slot. A null or empty saved name hides the
		// item display and shows the waiting label. Otherwise the name is the key into _DataMap
		// for Icon_Resource and Name_EN. A selector value outside these four cases leaves the
		// panel as it was.
		switch(Manager_NGUI.NowArsenalParamater)
		{
		case Manager_NGUI.ARSENAL_INDEX.ARSENAL_INDEX_BODY:
			if(Manager_PlayerPrefs.Instance.ArsenalMakingBodyName!=null&&Manager_PlayerPrefs.Instance.ArsenalMakingBodyName!=string.Empty)
			{
				ActiveObject();
				transform.FindChild("ArsenalSelectSprite").GetComponent <UISprite>().spriteName = Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.ArsenalMakingBodyName].Icon_Resource;
				transform.FindChild("ArsenalSelectLabel").GetComponent <UILabel>().text = Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.ArsenalMakingBodyName].Name_EN;
			}
			else
			{
				DisAbleObject();
			}
			break;
		case Manager_NGUI.ARSENAL_INDEX.ARSENAL_INDEX_TURRET:
			if(Manager_PlayerPrefs.Instance.ArsenalMakingTurretName!=null&&Manager_PlayerPrefs.Instance.ArsenalMakingTurretName!=string.Empty)
			{
				ActiveObject();
				transform.FindChild("ArsenalSelectSprite").GetComponent <UISprite>().spriteName = Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.ArsenalMakingTurretName].Icon_Resource;
				transform.FindChild("ArsenalSelectLabel").GetComponent <UILabel>().text = Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.ArsenalMakingTurretName].Name_EN;
			}
			else
			{
				DisAbleObject();
			}
			break;
		case Manager_NGUI.ARSENAL_INDEX.ARSENAL_INDEX_GUN:
			if(Manager_PlayerPrefs.Instance.ArsenalMakingMachineGunName!=null&&Manager_PlayerPrefs.Instance.ArsenalMakingMachineGunName!=string.Empty)
			{
				ActiveObject();
				transform.FindChild("ArsenalSelectSprite").GetComponent <UISprite>().spriteName = Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.ArsenalMakingMachineGunName].Icon_Resource;
				transform.FindChild("ArsenalSelectLabel").GetComponent <UILabel>().text = Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.ArsenalMakingMachineGunName].Name_EN;
			}
			else
			{
				DisAbleObject();
			}
			break;
		case Manager_NGUI.ARSENAL_INDEX.ARSENAL_INDEX_FLAG:
			if(Manager_PlayerPrefs.Instance.ArsenalMakingFlagName!=null&&Manager_PlayerPrefs.Instance.ArsenalMakingFlagName!=string.Empty)
			{
				ActiveObject();
				transform.FindChild("ArsenalSelectSprite").GetComponent <UISprite>().spriteName = Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.ArsenalMakingFlagName].Icon_Resource;
				transform.FindChild("ArsenalSelectLabel").GetComponent <UILabel>().text = Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.ArsenalMakingFlagName].Name_EN;
			}
			else
			{
				DisAbleObject();
			}
			break;
		}
	}
	
	/// <summary>
	/// Shows the info label, progress, button, icon and name children and hides ArsenalWaltLabel.
	/// DisAbleObject below is its exact inverse, so both must list the same children.
	/// </summary>
	private void ActiveObject()
	{
		transform.FindChild("ArsenalSelectInfoLabel").gameObject.SetActive(true);
		transform.FindChild("ArsenalMakingProgress").gameObject.SetActive(true);
		transform.FindChild("ArsenalInstanceButton").gameObject.SetActive(true);
		transform.FindChild("ArsenalSelectSprite").gameObject.SetActive(true);
		transform.FindChild("ArsenalSelectLabel").gameObject.SetActive(true);
		transform.FindChild("ArsenalWaltLabel").gameObject.SetActive(false);
	}
	
	
	private void DisAbleObject()
	{
		transform.FindChild("ArsenalSelectInfoLabel").gameObject.SetActive(false);
		transform.FindChild("ArsenalMakingProgress").gameObject.SetActive(false);
		transform.FindChild("ArsenalInstanceButton").gameObject.SetActive(false);
		transform.FindChild("ArsenalSelectSprite").gameObject.SetActive(false);
		transform.FindChild("ArsenalSelectLabel").gameObject.SetActive(false);
		transform.FindChild("ArsenalWaltLabel").gameObject.SetActive(true);
	}
	
	
	
	
}
