/*
 * Fills the arsenal scroll panel each time it is enabled. It picks a parts type from the current
 * arsenal category, creates one ArsenalScroll entry for each matching item in the item table, and
 * destroys them all on disable.
 */
using UnityEngine;
using System.Collections.Generic;

public class UI_Arsenal : MonoBehaviour {

    /// <summary>
    /// Holds the entries created by OnEnable so that OnDisable can destroy them.
    /// </summary>
    List<GameObject> TempPart = new List<GameObject>();
	
	/// <summary>
	/// After OnEnable these hold the type and index of the last matching item in enumeration order.
	/// If nothing matches, they keep their previous values.
	/// </summary>
	public static string SelectType = "N/A";
    public static string SelectArsenal = "N/A";
	
	void OnEnable()
	{
		TweenPosition.Begin( gameObject.GetComponent<UIPanel>().gameObject, 0.0f, new Vector3( 0,-82,0 ));
		gameObject.GetComponent<UIPanel>().clipOffset = new Vector2( 0, 0);
		
		
		
		float PositionX = -275;
		
		string TempPartsType;
		switch( Manager_NGUI.NowArsenalParamater )
		{
		case Manager_NGUI.ARSENAL_INDEX.ARSENAL_INDEX_BODY:
		    TempPartsType = "PartsType_By";
			break;
			
		case Manager_NGUI.ARSENAL_INDEX.ARSENAL_INDEX_TURRET:
		    TempPartsType = "PartsType_Tr";
			break;
			
		case Manager_NGUI.ARSENAL_INDEX.ARSENAL_INDEX_GUN:
		    TempPartsType = "PartsType_Mg";
			break;
			
		case Manager_NGUI.ARSENAL_INDEX.ARSENAL_INDEX_FLAG:
		    TempPartsType = "PartsType_Fl";
			break;
			
		// The grinder category and any other value fall back to the body parts type.
		case Manager_NGUI.ARSENAL_INDEX.ARSENAL_INDEX_GRAIMDER:
		    TempPartsType = "PartsType_By";
			break;
			
		default:
		    TempPartsType = "PartsType_By";
			break;
		}

		foreach( CSVParser_Item_TB.Item_TB Item in Manager_CSV.Instance.CSVParser_Item_TB._DataMap.Values )
		{
			if( Item.ItemType_Variable2 != TempPartsType )
				continue;
			SelectType = Item.ItemType;
			SelectArsenal = Item.Item_IndexID;

			GameObject Instances = (GameObject)GameObject.Instantiate( Manager_Instance.Instance.LoadPrefab("Prefabs/2D/ArsenalScroll") );
			Instances.transform.parent = this.transform;
			Instances.transform.localScale = Vector3.one;
			TweenPosition.Begin( Instances , 0 , new Vector3( PositionX , 0 , 0 ) );
			Instances.GetComponent<UI_ItemInfo>().ItemInfo = Item;
			TempPart.Add( Instances );
			// Entries are laid out 260 apart starting at x = -275, giving -275, -15, 245 and so
			// on.
			PositionX += 260;
		}
	}
	
	void OnDisable () 
	{
		foreach( GameObject temp in TempPart )
		{
			Destroy( temp );
		}
		TempPart.Clear();
	}
}
