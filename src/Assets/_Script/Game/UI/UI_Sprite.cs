/*
 * Picks its behaviour each frame from the GameObject's name. HP bars fill from HP/MaxHP of the
 * player tank or of ProgressObject, and item sprites take their icon from the item table for the
 * selected item.
 */
using UnityEngine;

public class UI_Sprite : MonoBehaviour {
	
	UISprite uisprite;
	
	public GameObject ProgressObject;
	
	// Use this for initialization
	void Awake () 
	{
		uisprite = GetComponent<UISprite>();
	}
	
	void Start()
	{
	}
	 
	// Update is called once per frame
	void Update () 
	{
		if( gameObject.name == "PlayerHPbarSprite" )
		{
			// Clamp01 keeps the bar within 0..1 even if HP goes below zero or above MaxHP.
			float ratio = Manager_Instance.Instance.PlayerTank.GetComponent<Tank_Player>().UnitInfo.HP/Manager_Instance.Instance.PlayerTank.GetComponent<Tank_Player>().UnitInfo.MaxHP;
		    GetComponent<UIProgressBar>().value = Mathf.Clamp01( ratio );
		}
		else if( gameObject.name == "HPbarSprite" )
		{
			if( ProgressObject == null ) return;
			
			float ratio = ProgressObject.GetComponent<Unit>().UnitInfo.HP/ProgressObject.GetComponent<Unit>().UnitInfo.MaxHP;
		    GetComponent<UIProgressBar>().value = Mathf.Clamp01( ratio );
			if( ProgressObject.GetComponent<Unit>().UnitInfo.IsLive == false )
			{
				// Once the unit is dead the parent is moved far away and deactivated, which also
				// stops this child's Update.
				transform.parent.position = new Vector3( 999999, 1000000000, 100000000000 );
				transform.parent.gameObject.SetActive (false);
			}
		}
		else if( gameObject.name == "ItemSellSprite" )
		{
			// In commando garage mode the commander list is used, and the equipment list
			// otherwise; both are indexed by SelectItemIndex.
			if( Manager_NGUI.NowGarageParamater == Manager_NGUI.GARAGE_INDEX.GARAGE_INDEX_COMMANDO )
			{
				uisprite.spriteName = Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.CommanderItem[ Manager_PlayerPrefs.SelectItemIndex ].name].Icon_Resource;
			}
			else
			{
				uisprite.spriteName = Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.Equititem[ Manager_PlayerPrefs.SelectItemIndex ].name].Icon_Resource;
			}
		}
	}
	
	private void OnEnable()
	{
		if( gameObject.name == "UpgradeSprite" )
		{
			uisprite.spriteName = Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.Equititem[ Manager_PlayerPrefs.SelectItemIndex ].name].Icon_Resource;
		}
	}
}
