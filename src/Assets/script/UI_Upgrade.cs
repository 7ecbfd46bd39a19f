/*
 * On each enable, builds one upgrade button for every equipped part of the current tank, covering
 * the body and turrets one to five and skipping slots set to -1. Each button's name comes from the
 * body or turret table through the part's item row, and its icon comes from the item row. The
 * slot's equip index is stored on the button's UI_EquipInfo. MovePosition advances a grid cursor
 * after each button, and OnDisable destroys them all so the next enable starts fresh.
 */
using UnityEngine;
using System.Collections.Generic;

public class UI_Upgrade : MonoBehaviour {

	/// <summary>
	/// Page offset added to x; it advances only when Itemindex reaches a multiple of eight, which
	/// six parts never do, so it stays at 0.
	/// </summary>
	int PageSetX = 0;
	int Itemindex = 0;

	/// <summary>
	/// Buttons built in OnEnable and destroyed in OnDisable.
	/// </summary>
	List< GameObject > TempPart = new List<GameObject>();

	/// <summary>
	/// Grid cursor for the next button; OnEnable resets it to the top-left cell.
	/// </summary>
	float SetX = -380;
	float SetY = 140;

	void OnEnable()
	{
		Itemindex = 0;
		SetX = -380;
		SetY = 140;

		GameObject _gameobject = null;
		//장비 공동 
		if( Manager_PlayerPrefs.Instance.NowTankInfo().EquitBody != -1 )
		{
			// Body slot. A failed prefab load returns from OnEnable, so none of the later slots
			// are built either.
			_gameobject = Manager_Instance.Instance.LoadPrefab("Prefabs/2D/UpgrageButton");
			if( _gameobject == null ){
				return;
			}
			GameObject Instances = (GameObject)GameObject.Instantiate( _gameobject);
			// Setting parent keeps the world transform, so local scale is reset to one afterwards.
			Instances.transform.parent = this.transform;
			Instances.transform.localScale = Vector3.one;
			
			// A zero-duration tween places the button at the cursor at once.
			TweenPosition.Begin( Instances , 0 , new Vector3( SetX + PageSetX , SetY , 0 ) );

			// Name lookup chain: the slot index into Equititem gives an item name, that name keys
			// the item table, and the row's ItemType_Variable1 keys the body table.
			Instances.transform.FindChild("UpgradeNameLabel").GetComponent<UILabel>().text 
			= Manager_CSV.Instance.CSVParser_Body_TB._DataMap[
				Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.Equititem[ Manager_PlayerPrefs.Instance.NowTankInfo().EquitBody ].name].ItemType_Variable1
			].Name_EN;
			
			Instances.transform.FindChild("UpgrageSprite").GetComponent<UISprite>().spriteName 
			= Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.Equititem[ Manager_PlayerPrefs.Instance.NowTankInfo().EquitBody ].name].Icon_Resource;

			// The button carries the equip index, not the item itself.
			Instances.GetComponent<UI_EquipInfo>().ItemInfoindex = Manager_PlayerPrefs.Instance.NowTankInfo().EquitBody;
			
			TempPart.Add( Instances.gameObject );
			// The cursor moves only after the button is placed, so the next slot lands one cell
			// further.
			MovePosition();
		}
		
		//장비 터랫 1
		if( Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret1 != -1 )
		{
			// Turret slots repeat the body steps but read names from the turret table.
			_gameobject = Manager_Instance.Instance.LoadPrefab("Prefabs/2D/UpgrageButton");
			if( _gameobject == null ){
				return;
			}
			GameObject Instances = (GameObject)GameObject.Instantiate( _gameobject);
			Instances.transform.parent = this.transform;
			Instances.transform.localScale = Vector3.one;
			
			TweenPosition.Begin( Instances , 0 , new Vector3( SetX + PageSetX , SetY , 0 ) );

			Instances.transform.FindChild("UpgradeNameLabel").GetComponent<UILabel>().text 
			= Manager_CSV.Instance.CSVParser_Turret_TB._DataMap[
				Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.Equititem[ Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret1 ].name].ItemType_Variable1
			].Name_EN;
			
			Instances.transform.FindChild("UpgrageSprite").GetComponent<UISprite>().spriteName 
			= Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret1].name].Icon_Resource;

			Instances.GetComponent<UI_EquipInfo>().ItemInfoindex = Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret1;

			TempPart.Add( Instances.gameObject );
			MovePosition();
		}
		
		//장비 터랫 2
		if( Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret2 != -1 )
		{
			
			_gameobject = Manager_Instance.Instance.LoadPrefab("Prefabs/2D/UpgrageButton");
			if( _gameobject == null ){
				return;
			}
			GameObject Instances = (GameObject)GameObject.Instantiate( _gameobject);
			Instances.transform.parent = this.transform;
			Instances.transform.localScale = Vector3.one;
			
			TweenPosition.Begin( Instances , 0 , new Vector3( SetX + PageSetX , SetY , 0 ) );

			Instances.transform.FindChild("UpgradeNameLabel").GetComponent<UILabel>().text 
			= Manager_CSV.Instance.CSVParser_Turret_TB._DataMap[
				Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.Equititem[ Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret2 ].name].ItemType_Variable1
			].Name_EN;
			
			Instances.transform.FindChild("UpgrageSprite").GetComponent<UISprite>().spriteName 
			= Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret2].name].Icon_Resource;

			Instances.GetComponent<UI_EquipInfo>().ItemInfoindex = Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret2;

			TempPart.Add( Instances.gameObject );
			MovePosition();
		}
		
		//장비 터랫 3
		if( Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret3 != -1 )
		{
			_gameobject = Manager_Instance.Instance.LoadPrefab("Prefabs/2D/UpgrageButton");
			if( _gameobject == null ){
				return;
			}
			GameObject Instances = (GameObject)GameObject.Instantiate( _gameobject);
			Instances.transform.parent = this.transform;
			Instances.transform.localScale = Vector3.one;
			
			TweenPosition.Begin( Instances , 0 , new Vector3( SetX + PageSetX , SetY , 0 ) );

			Instances.transform.FindChild("UpgradeNameLabel").GetComponent<UILabel>().text 
			= Manager_CSV.Instance.CSVParser_Turret_TB._DataMap[
				Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.Equititem[ Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret3 ].name].ItemType_Variable1
			].Name_EN;
			
			Instances.transform.FindChild("UpgrageSprite").GetComponent<UISprite>().spriteName 
			= Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret3].name].Icon_Resource;

			Instances.GetComponent<UI_EquipInfo>().ItemInfoindex = Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret3;

			TempPart.Add( Instances.gameObject );
			MovePosition();
		}
		
		//장비 터랫 4
		if( Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret4 != -1 )
		{
			_gameobject = Manager_Instance.Instance.LoadPrefab("Prefabs/2D/UpgrageButton");
			if( _gameobject == null ){
				return;
			}
			GameObject Instances = (GameObject)GameObject.Instantiate( _gameobject);
			Instances.transform.parent = this.transform;
			Instances.transform.localScale = Vector3.one;
			
			TweenPosition.Begin( Instances , 0 , new Vector3( SetX + PageSetX , SetY , 0 ) );

			Instances.transform.FindChild("UpgradeNameLabel").GetComponent<UILabel>().text 
			= Manager_CSV.Instance.CSVParser_Turret_TB._DataMap[
				Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.Equititem[ Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret4 ].name].ItemType_Variable1
			].Name_EN;
			
			Instances.transform.FindChild("UpgrageSprite").GetComponent<UISprite>().spriteName 
			= Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret4].name].Icon_Resource;

			Instances.GetComponent<UI_EquipInfo>().ItemInfoindex = Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret4;

			TempPart.Add( Instances.gameObject );
			MovePosition();
		}
		
		//장비 터랫 5
		if( Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret5 != -1 )
		{
			_gameobject = Manager_Instance.Instance.LoadPrefab("Prefabs/2D/UpgrageButton");
			if( _gameobject == null ){
				return;
			}
			GameObject Instances = (GameObject)GameObject.Instantiate( _gameobject);
			Instances.transform.parent = this.transform;
			Instances.transform.localScale = Vector3.one;
			
			TweenPosition.Begin( Instances , 0 , new Vector3( SetX + PageSetX , SetY , 0 ) );
			
			Instances.transform.FindChild("UpgradeNameLabel").GetComponent<UILabel>().text 
			= Manager_CSV.Instance.CSVParser_Turret_TB._DataMap[
			Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.Equititem[ Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret5 ].name].ItemType_Variable1
			].Name_EN;
			
			Instances.transform.FindChild("UpgrageSprite").GetComponent<UISprite>().spriteName 
			= Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret5].name].Icon_Resource;
			
			Instances.GetComponent<UI_EquipInfo>().ItemInfoindex = Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret5;
			
			TempPart.Add( Instances.gameObject );
			MovePosition();
		}

		// Zeroed after building; OnEnable zeroes it again before the next build anyway.
		Itemindex = 0;
	}
	
	/// <summary>
	/// Advances a cursor over a grid four wide, with two rows per page. Columns step 260 from -380;
	/// after the fourth button, x returns to -380 and y drops from 140 to -110. Six parts therefore
	/// land at (-380,140), (-120,140), (140,140), (400,140), (-380,-110) and (-120,-110). On every
	/// eighth button the page offset grows by 1136 and y goes back to 140.
	/// </summary>
	private void MovePosition()
	{
		
		// Itemindex still holds the just-placed button's position, so 3 means the fourth button in
		// a row was just placed.
		if( Itemindex % 4 == 3 )
		{
			SetX = -380;
			SetY = -110;
		}
		else SetX = SetX + 260;

		Itemindex ++;
		// Checked after the increment, so it fires once eight buttons are placed.
		if( Itemindex % 8 == 0 ){
			PageSetX += 1136;
			SetY = 140;
			print( PageSetX );
		}
	}
	/// <summary>
	/// Destroys every button and swaps in a new list, so re-enabling rebuilds from an empty set.
	/// </summary>
	private void OnDisable()
	{
		foreach ( GameObject part in TempPart )
		{
			Destroy( part );
		}
		TempPart = new List<GameObject>();
	}
}
