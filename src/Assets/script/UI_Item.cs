/*
 * Builds a horizontal row of shop entries from the shop table and keeps the commander entries'
 * select and equip state current. Awake instantiates one prefab per commander, item or cash entry,
 * spaced 260 units apart. It fills each entry's labels and icons from the item, commander and
 * string tables. Only commander entries go into the static ItemInstance list. ItemReflash walks
 * that list on every enable and every frame, and BuyCheck with EquipSet turns an owned commander's
 * cost button into SELECT and marks the one equipped on the current tank.
 */
using UnityEngine;
using System.Collections.Generic;

public class UI_Item : MonoBehaviour {
	
	/// <summary>
	/// Static, so the static ItemReflash can reach the commander entries without an instance;
	/// OnDestroy empties it when this panel goes away.
	/// </summary>
	private static List< GameObject > ItemInstance = new List<GameObject>();
	
	void OnEnable()
	{
		// A zero-duration tween and a zero clip offset snap the scroll panel back to its origin
		// each time it is shown.
		TweenPosition.Begin( this.gameObject , 0 , Vector3.zero );
		this.GetComponent<UIPanel>().clipOffset = new Vector2(0 , 0);
		// Refreshes commander states right away rather than waiting for the first Update.
		ItemReflash();
	}

	void OnDestroy()
	{
		ItemInstance.Clear();
	}

	// Use this for initialization
	void Awake () {
		// The first entry sits at x = -275 and each built entry adds 260, so three entries land at
		// -275, -15 and 245.
		float SetX = -(275);
		TweenPosition.Begin( this.gameObject , 0 , new Vector3( 0 , 0 , 0 ) );

		int PointIndex = 1;
		GameObject _gameobject = null;

		

		foreach( KeyValuePair<string , CSVParser_Shop_TB.Shop_TB > CSVShopItem in Manager_CSV.Instance.CSVParser_Shop_TB._DataMap )
		{
			
			// Commander entry: the shop row's Target_IndexID finds the item row, and that row's
			// ItemType_Variable1 keys the commander table.
			if( CSVShopItem.Value.ShopType == "ShopType_Cd" )
			{
				string Name; 

				// Any failed lookup in this chain skips the entry before a prefab is created, and
				// because SetX is not advanced, no gap is left in the row.
				try{
					Name = Manager_CSV.Instance.CSVParser_Cd_TB._DataMap[
						Manager_CSV.Instance.CSVParser_Item_TB._DataMap[CSVShopItem.Value.Target_IndexID].ItemType_Variable1
					].Name_EN;
				}
				catch{
					continue;
				}

				_gameobject = Manager_Instance.Instance.LoadPrefab("Prefabs/2D/ItemIndexSprite");
				
				// A failed prefab load skips the entry without advancing SetX.
				if( _gameobject == null ){
					continue;
				}
				
				GameObject Instances = (GameObject)GameObject.Instantiate( _gameobject);
				// Setting parent keeps the world transform, so local scale is reset to one
				// afterwards.
				Instances.transform.parent = this.transform;
				Instances.transform.localScale = Vector3.one;
				
				TweenPosition.Begin( Instances , 0 , new Vector3( SetX , 0 , 0 ) );

				//Label Setting
				Instances.transform.FindChild("ItemLabel").GetComponent<UILabel>().text = Manager_CSV.Instance.CSVParser_Cd_TB._DataMap[
					Manager_CSV.Instance.CSVParser_Item_TB._DataMap[CSVShopItem.Value.Target_IndexID].ItemType_Variable1
				].Name_EN;

				//텍스특 아틀라스
				Instances.transform.FindChild("ItemSprite").GetComponent<UISprite>().spriteName = 
					Manager_CSV.Instance.CSVParser_Cd_TB._DataMap[
						Manager_CSV.Instance.CSVParser_Item_TB._DataMap[CSVShopItem.Value.Target_IndexID].ItemType_Variable1
					].Cd_icon;

				Instances.transform.FindChild("ItemBuyButton/ItemCostLabel").GetComponent<UILabel>().text 
					= Manager_CSV.Instance.CSVParser_Item_TB._DataMap[ CSVShopItem.Value.Target_IndexID].Buy_Money.ToString();

				Instances.transform.FindChild("ItemBuyButton/ItemSprite").GetComponent<UISprite>().spriteName 
					= "ic_coin";

				//Label Setting
				Instances.transform.FindChild("CommanderStatusLabel").GetComponent<UILabel>().text = 
					Manager_CSV.Instance.CSVParser_String_TB._DataMap[ Manager_CSV.Instance.CSVParser_Cd_TB._DataMap[
					Manager_CSV.Instance.CSVParser_Item_TB._DataMap[CSVShopItem.Value.Target_IndexID].ItemType_Variable1].Saying.ToString() ].Desc_EN;
				
				// The equip marker starts hidden; BuyCheck shows it only for the commander
				// equipped on the current tank.
				Instances.transform.FindChild("ItemEquipSprite").gameObject.SetActive( false );

				// If no owned commander matches, the cost label and coin icon set above stay as
				// they are.
				BuyCheck( Manager_CSV.Instance.CSVParser_Item_TB._DataMap[CSVShopItem.Value.Target_IndexID].ItemType_Variable1 , Instances );

				//CommanderButtonInfo
				Instances.transform.FindChild("ItemBuyButton").GetComponent<UI_CommanderItemIndex>().CommanderItemIndex
					= Manager_CSV.Instance.CSVParser_Item_TB._DataMap[CSVShopItem.Value.Target_IndexID].Item_IndexID;
				
				// The stored row is what ItemReflash later reads ItemType_Variable1 from.
				Instances.GetComponent<UI_ItemInfo>().ItemInfo = Manager_CSV.Instance.CSVParser_Item_TB._DataMap[CSVShopItem.Value.Target_IndexID];
				
				// Only commander entries are tracked, so only they get refreshed each frame.
				ItemInstance.Add( Instances );

				SetX += 260;
				PointIndex ++;
			}
			else if( CSVShopItem.Value.ShopType == "ShopType_Item" )
			{
				_gameobject = Manager_Instance.Instance.LoadPrefab("Prefabs/2D/ItemIndexSprite");
				
				if( _gameobject == null ){
					continue;
				}
				
				GameObject Instances = (GameObject)GameObject.Instantiate( _gameobject);
				Instances.transform.parent = this.transform;
				Instances.transform.localScale = Vector3.one;
				
				TweenPosition.Begin( Instances , 0 , new Vector3( SetX , 0 , 0 ) );
				
				//Label Setting
				Instances.transform.FindChild("ItemLabel").GetComponent<UILabel>().text = Manager_CSV.Instance.CSVParser_Item_TB._DataMap[CSVShopItem.Value.Target_IndexID].Name_EN;
				
				// Item entry: when ItemType_Variable2 is "N/A", the owned count is looked up by
				// the shop target id, otherwise by ItemType_Variable2, and it is shown as "X n".
				if( Manager_CSV.Instance.CSVParser_Item_TB._DataMap[CSVShopItem.Value.Target_IndexID].ItemType_Variable2 == "N/A" ){
					Instances.transform.FindChild("ItemExtraLabel").GetComponent<UILabel>().text = "X " + Manager_PlayerPrefs.Instance.ItemHave[ CSVShopItem.Value.Target_IndexID ].ToString();
				}
				else{
					Instances.transform.FindChild("ItemExtraLabel").GetComponent<UILabel>().text = "X " + Manager_PlayerPrefs.Instance.ItemHave[ Manager_CSV.Instance.CSVParser_Item_TB._DataMap[CSVShopItem.Value.Target_IndexID].ItemType_Variable2].ToString();
				}
				
				//텍스특 아틀라스
				Instances.transform.FindChild("ItemSprite").GetComponent<UISprite>().spriteName = Manager_CSV.Instance.CSVParser_Item_TB._DataMap[CSVShopItem.Value.Target_IndexID].Icon_Resource;
				
				Instances.transform.FindChild("ItemBuyButton/ItemCostLabel").GetComponent<UILabel>().text = Manager_CSV.Instance.CSVParser_Item_TB._DataMap[ CSVShopItem.Value.Target_IndexID].Buy_Money.ToString();
				
				Instances.transform.FindChild("ItemBuyButton/ItemSprite").GetComponent<UISprite>().spriteName = "ic_coin";
				
				//Label Setting
				
				Instances.transform.FindChild("ItemInfoPanelButton/ItemInfoNameLabel").GetComponent<UILabel>().text 
				= Manager_CSV.Instance.CSVParser_String_TB._DataMap[ Manager_CSV.Instance.CSVParser_Item_TB._DataMap[CSVShopItem.Value.Target_IndexID].StringID.ToString() ].Name_EN;
				
				Instances.transform.FindChild("ItemInfoPanelButton/ItemInfoDescLabel").GetComponent<UILabel>().text 
				= Manager_CSV.Instance.CSVParser_String_TB._DataMap[ Manager_CSV.Instance.CSVParser_Item_TB._DataMap[CSVShopItem.Value.Target_IndexID].StringID.ToString() ].Desc_EN;
				
				// The info panel is filled in advance and kept hidden.
				Instances.transform.FindChild("ItemInfoPanelButton").gameObject.SetActive( false );
				
				// Item and cash entries get the row but are not added to ItemInstance, so
				// ItemReflash never touches them.
				Instances.GetComponent<UI_ItemInfo>().ItemInfo = Manager_CSV.Instance.CSVParser_Item_TB._DataMap[CSVShopItem.Value.Target_IndexID];
				
				SetX += 260;
			}
			else if( CSVShopItem.Value.ShopType == "ShopType_Cash" )
			{
				_gameobject = Manager_Instance.Instance.LoadPrefab("Prefabs/2D/ItemIndexSprite");
				
				if( _gameobject == null ){
					continue;
				}
				
				GameObject Instances = (GameObject)GameObject.Instantiate( _gameobject);
				Instances.transform.parent = this.transform;
				Instances.transform.localScale = Vector3.one;
				
				TweenPosition.Begin( Instances , 0 , new Vector3( SetX , 0 , 0 ) );
				
				//Label Setting
				Instances.transform.FindChild("ItemLabel").GetComponent<UILabel>().text = Manager_CSV.Instance.CSVParser_Item_TB._DataMap[CSVShopItem.Value.Target_IndexID].Name_EN;

				// Cash entry: ItemType_Variable1 is shown as the extra label, and the price comes
				// from Buy_Cash_UD with a dollar icon instead of Buy_Money with a coin.
				Instances.transform.FindChild("ItemExtraLabel").GetComponent<UILabel>().text = Manager_CSV.Instance.CSVParser_Item_TB._DataMap[CSVShopItem.Value.Target_IndexID].ItemType_Variable1.ToString();
				
				//텍스특 아틀라스
				Instances.transform.FindChild("ItemSprite").GetComponent<UISprite>().spriteName = Manager_CSV.Instance.CSVParser_Item_TB._DataMap[CSVShopItem.Value.Target_IndexID].Icon_Resource;
				
				Instances.transform.FindChild("ItemBuyButton/ItemCostLabel").GetComponent<UILabel>().text 
				= Manager_CSV.Instance.CSVParser_Item_TB._DataMap[ CSVShopItem.Value.Target_IndexID].Buy_Cash_UD.ToString();
				
				Instances.transform.FindChild("ItemBuyButton/ItemSprite").GetComponent<UISprite>().spriteName = "ic_dollar";
				
				//Label Setting
				
				Instances.transform.FindChild("ItemInfoPanelButton/ItemInfoNameLabel").GetComponent<UILabel>().text 
				= Manager_CSV.Instance.CSVParser_String_TB._DataMap[ Manager_CSV.Instance.CSVParser_Item_TB._DataMap[CSVShopItem.Value.Target_IndexID].StringID.ToString() ].Name_EN;
				
				Instances.transform.FindChild("ItemInfoPanelButton/ItemInfoDescLabel").GetComponent<UILabel>().text 
				= Manager_CSV.Instance.CSVParser_String_TB._DataMap[ Manager_CSV.Instance.CSVParser_Item_TB._DataMap[CSVShopItem.Value.Target_IndexID].StringID.ToString() ].Desc_EN;
				
				Instances.transform.FindChild("ItemInfoPanelButton").gameObject.SetActive( false );
				
				Instances.GetComponent<UI_ItemInfo>().ItemInfo = Manager_CSV.Instance.CSVParser_Item_TB._DataMap[CSVShopItem.Value.Target_IndexID];
				
				SetX += 260;
			}
		}
	}
	
	// Update is called once per frame
	public void Update () {
		// Polls every frame, so buying or equipping a commander shows without rebuilding the
		// entries.
		ItemReflash();
	}
	
	//Item Info Reflash funtion
	public static void ItemReflash()
	{
		// Each tracked entry is rechecked against the commander key stored on its UI_ItemInfo, the
		// same key Awake passed to BuyCheck.
		for( int i = 0 ; i < ItemInstance.Count ; i ++ )
		{
			BuyCheck( ItemInstance[i].GetComponent<UI_ItemInfo>().ItemInfo.ItemType_Variable1 , ItemInstance[i] );
		}
	}
	
	/// <summary>
	/// Scans every owned commander, maps its name through the item table to a commander key, and
	/// restyles the entry when that key equals CommanderName. A matching entry shows SELECT, with
	/// the coin icon hidden by the "invisiable" sprite. The equipped one also gets the bt_quip
	/// button and the equip marker; any other owned one gets bt_select with the marker hidden.
	/// </summary>
	private static void BuyCheck( string CommanderName , GameObject Instances ){
		
		foreach( KeyValuePair< int , Manager_PlayerPrefs.Commander > OwnedCommander in Manager_PlayerPrefs.Instance.CommanderItem )
		{
			if( Manager_CSV.Instance.CSVParser_Item_TB._DataMap[OwnedCommander.Value.name].ItemType_Variable1 == CommanderName )
			{
				if( EquipSet( (int)OwnedCommander.Value.Index ) ){
					Instances.transform.FindChild("ItemBuyButton/ItemCostLabel").GetComponent<UILabel>().text = "SELECT";
					
					Instances.transform.FindChild("ItemBuyButton/ItemSprite").GetComponent<UISprite>().spriteName = "invisiable";
					
					Instances.transform.FindChild("ItemEquipSprite").gameObject.SetActive( true );
					
					Instances.transform.FindChild("ItemBuyButton").GetComponent<UISprite>().spriteName = "bt_quip";
				}
				else{
					Instances.transform.FindChild("ItemBuyButton/ItemCostLabel").GetComponent<UILabel>().text = "SELECT";
					
					Instances.transform.FindChild("ItemBuyButton/ItemSprite").GetComponent<UISprite>().spriteName = "invisiable";
					
					Instances.transform.FindChild("ItemEquipSprite").gameObject.SetActive( false );
					
					Instances.transform.FindChild("ItemBuyButton").GetComponent<UISprite>().spriteName = "bt_select";
				}
			}
		}
	}
	
	/// <summary>
	/// True when the current tank's EquitCommander equals the owned commander's Index.
	/// </summary>
	private static bool EquipSet( int index ){
		
		if( Manager_PlayerPrefs.Instance.NowTankInfo().EquitCommander == index)
		{
			return true;
		}
		else return false;
	}
}
