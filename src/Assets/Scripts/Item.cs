/*
 * A pickup that spawns with a random yaw, drops along a short arc while drifting toward -z, waits
 * briefly, then flies off toward a fixed point chosen by its type. OnEnable restarts the ItemMove
 * coroutine. That coroutine shows the matching mesh through MeshOffSet, plays a sound and notifies
 * the UI, then steers the item until ItemGet runs. ItemGet credits the reward to
 * Manager_PlayerPrefs and Manager_Instance and deactivates the object. ItemGet is also reached on
 * touching the Player layer or when the player is dead.
 */
using UnityEngine;
using System.Collections;

public class Item : Objects {

	public static int InstanceNowCount = 0;
	public static int InstanceMaxCount = 16;

	/// <summary>
	/// Assigning stores the value but wraps it to 0 on reaching InstanceMaxCount; with the max at
	/// 16, setting 15 keeps 15 while setting 16 stores 0.
	/// </summary>
	public static int InstancCount
	{
		set
		{

			InstanceNowCount = value;
			if(InstanceMaxCount <= InstanceNowCount)
			{
				InstanceNowCount =0;
			}
		}
		get
		{
			return InstanceNowCount;
		}
	}

	/// <summary>
	/// MeshOffSet switches every one of these off before enabling one, so all of them must be
	/// assigned.
	/// </summary>
	public GameObject Star;	
	public GameObject RedCoin;
	public GameObject Diamond;
	public GameObject Coin;	
	public GameObject Ob_Repair001;
	public GameObject Ob_Repair002;
	public GameObject Ob_Repair003;
	public GameObject Ob_Repair004;
	public GameObject Ob_Repair005;
	public GameObject Ob_Shell101;
	public GameObject Ob_Shell102;
	public GameObject Ob_Shell103;
	public GameObject Ob_Shell104;


	/// <summary>
	/// This value picks the mesh, the fly-off point, the UI index and the reward in ItemMove and
	/// ItemGet.
	/// </summary>
	public Manager_Instance.ITEM_TYPE ItemType;

	/// <summary>
	/// Shell types add this many shells, and coin types use it as the base of the gold formula;
	/// repair types ignore it and add one.
	/// </summary>
	public int ItemPower;
	public Vector3 MovePosition;


	public float JumpPower = 0.1f;
	public float WaitTime=1f;

	void OnEnable()
	{


		// Stopping by name first keeps a re-enabled item from running two ItemMove coroutines.
		// String-based StopCoroutine only stops routines started by name, which is why both calls
		// use the string.
		StopCoroutine ("ItemMove");
		transform.forward = Vector3.forward;
		StartCoroutine ("ItemMove");
		transform.rotation = Quaternion.Euler (new Vector3 (0, Random.Range (0, 360), 0));
	}

	void Awake ()
	{

		// The inherited Speed sets the backward drift along -z during the drop and wait phases.
		Speed = 3;
	}

	void Start ()
	{
	}

	void Update ()
	{
		transform.Rotate(0,Time.deltaTime * 50, 0);

		// Once the player is dead, any remaining item is credited at once and hidden.
		if (Manager_Instance.IsPlayerDead) 
		{
			ItemGet ();
			
			gameObject.SetActive (false);
		}



	}


	IEnumerator ItemMove()
	{
		MeshOffSet (ItemType);

		// The upward speed starts at 30 and falls by 60 per second. For example, it is 0 after 0.5
		// s and -30 after 1 s, so the item rises and then falls in world space.
		JumpPower = 30;
		WaitTime = 1f;

		while (true)
		{   
			transform.Translate (0,JumpPower*Time.deltaTime, -(Speed*Time.deltaTime), Space.World);
			JumpPower -= Time.deltaTime*60f;

			// Falling below y 0 snaps the item to 0.5 and ends the arc.
			if(transform.position.y < 0)
			{
				Vector3 PositionSet = transform.position;
				PositionSet.y = 0.5f;

				transform.position = PositionSet;
				JumpPower = 0;

				break;

			}

			yield return null;
			
		}

		// The item keeps drifting along -z for WaitTime seconds before the fly-off.
		while (WaitTime >0)
		{  
			 
			transform.Translate (0,0, -(Speed*Time.deltaTime), Space.World); 
			WaitTime -= Time.deltaTime;

			yield return null;

		}

		// Every type except ADS plays a sound and aims at its own point. Shell and repair types
		// also pass an index to ItemGetSize: every repair type uses 0, high explosive 1, armor
		// piercing 2, smoke 3 and WP 4. ADS does nothing, so MovePosition keeps its earlier value.
		switch(ItemType)
		{
			case Manager_Instance.ITEM_TYPE.ITEM_TYPE_FIX1:
			case Manager_Instance.ITEM_TYPE.ITEM_TYPE_FIX2:
			case Manager_Instance.ITEM_TYPE.ITEM_TYPE_FIX3:
			case Manager_Instance.ITEM_TYPE.ITEM_TYPE_FIX4:
			case Manager_Instance.ITEM_TYPE.ITEM_TYPE_FIX5:



				Manager_Sound.Instance.ElseEffectStart ("So_GetItem");

				MovePosition = new Vector3(19.43f, 2f, 1.19f);
				transform.LookAt (MovePosition, Vector3.up);

				UI_ItemCoolTimeProgress.ItemGetSize (0);

				break;
			case Manager_Instance.ITEM_TYPE.ITEM_TYPE_GOLD:
			case Manager_Instance.ITEM_TYPE.ITEM_TYPE_REDGOLD:

				Manager_Sound.Instance.ElseEffectStart ("So_GetCoin");

				// The commander bonus applies only when the equipped commander's StatusType is
				// "Carrot" and it is not "Item_Pt_Cd00001"; the bonus is Status truncated to int.
				int increaseCarrot = 0;

				if(Manager_PlayerPrefs.Instance.CommanderItem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitCommander].StatusType == "Carrot")
				{
					if(Manager_PlayerPrefs.Instance.CommanderItem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitCommander].name
						!= "Item_Pt_Cd00001")
					increaseCarrot = (int)Manager_PlayerPrefs.Instance.CommanderItem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitCommander].Status;
				}


				// This amount only feeds the floating label; ItemGet repeats the same formula when
				// it grants the gold.
				int IncreaseGoldPoint=0;
				switch (Manager_PlayerPrefs.Instance.Difficulty) {

				case Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_EASY:
				default:
					// The cast truncates (increaseGold × ItemPower + ItemPower), which is then
					// multiplied by 1, 2 or 3 for easy, normal or hard, and the carrot bonus is
					// added. For example, increaseGold 0.5, ItemPower 10, normal difficulty and a
					// bonus of 3 give 15 × 2 + 3 = 33. Unlisted difficulties share the easy rate
					// through default.
					IncreaseGoldPoint = (int)((Manager_PlayerPrefs.Instance.increaseGold * ItemPower) + ItemPower) + increaseCarrot;
					break;
				case Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_NORMAL:
					IncreaseGoldPoint = (int)((Manager_PlayerPrefs.Instance.increaseGold * ItemPower) + ItemPower)*2 + increaseCarrot;
					break;
				case Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_HARD:
					IncreaseGoldPoint = (int)((Manager_PlayerPrefs.Instance.increaseGold * ItemPower) + ItemPower)*3 + increaseCarrot;
					break;
				}




				Manager_Instance.Instance.manager_ngui.InstanceHitLable (transform, gameObject.layer, "CARROT " + IncreaseGoldPoint.ToString(), UI_HitLable.LABELTYPE.LABELTYPE_GOLD);

				MovePosition = new Vector3(-20f, 5f, 20f);
				transform.LookAt (MovePosition, Vector3.up);
				break;
			case Manager_Instance.ITEM_TYPE.ITEM_TYPE_HIGHEXPLOSIVE:

				Manager_Sound.Instance.ElseEffectStart ("So_GetItem");

				MovePosition = new Vector3(14.34f, 2, -1.06f);
				transform.LookAt (MovePosition, Vector3.up);

				UI_ItemCoolTimeProgress.ItemGetSize (1);


				break;
			case Manager_Instance.ITEM_TYPE.ITEM_TYPE_ARMORPIERCING:

				Manager_Sound.Instance.ElseEffectStart ("So_GetItem");


				MovePosition = new Vector3(9.72f, 2f, -3.12f);
				transform.LookAt (MovePosition, Vector3.up);

				UI_ItemCoolTimeProgress.ItemGetSize (2);

				break;
			case Manager_Instance.ITEM_TYPE.ITEM_TYPE_WPESHELL:

				Manager_Sound.Instance.ElseEffectStart ("So_GetItem");

				MovePosition = new Vector3(4f, 2f, -6f);
				transform.LookAt (MovePosition, Vector3.up);

				UI_ItemCoolTimeProgress.ItemGetSize (4);

				break;
			case Manager_Instance.ITEM_TYPE.ITEM_TYPE_SMOKESHELL:

				Manager_Sound.Instance.ElseEffectStart ("So_GetItem");

				MovePosition = new Vector3(0f, 2f, -7.54f);
				transform.LookAt (MovePosition, Vector3.up);

				UI_ItemCoolTimeProgress.ItemGetSize (3);

				break;


			case Manager_Instance.ITEM_TYPE.ITEM_TYPE_ADS:


			break;

			default:

				Manager_Sound.Instance.ElseEffectStart ("So_GetItem");

				MovePosition = new Vector3(13f, 0f, 3f);
				transform.LookAt (MovePosition);
			break;

		}
			

		// The item moves forward at 60 units per second. ItemGet runs once the item's squared
		// distance from the world origin exceeds MovePosition's minus 1; for the point (-20, 5,
		// 20), which is 825, that means past 824. The loop only ends when ItemGet deactivates the
		// object, which stops the coroutine.
		while(true)
		{
			transform.Translate (0,0, 60 * Time.deltaTime, Space.Self);

			float DeltaVector = MovePosition.sqrMagnitude - transform.position.sqrMagnitude;

			if(DeltaVector < 1)
			{
				ItemGet ();

			}

			yield return null;
		}
	}



	/// <summary>
	/// Touching anything on the Player layer credits the item at once and skips the rest of its
	/// flight.
	/// </summary>
	void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.layer == LayerMask.NameToLayer("Player"))
		{


			ItemGet ();
		}



	}

	/// <summary>
	/// Repair types add one to their Item_RepairNNN count, and shells add ItemPower to their
	/// Item_Shell count. Coins add the difficulty-scaled amount to the saved Gold and to both
	/// in-game coin totals. Any other type, ADS included, adds one Item_Repair001. Deactivating the
	/// object at the end stops ItemMove.
	/// </summary>
	void ItemGet()
	{

			switch (ItemType) {

			case Manager_Instance.ITEM_TYPE.ITEM_TYPE_FIX1:
				Manager_PlayerPrefs.Instance.ItemHave["Item_Repair001"] += 1;
				break;

			case Manager_Instance.ITEM_TYPE.ITEM_TYPE_FIX2:
				Manager_PlayerPrefs.Instance.ItemHave["Item_Repair002"] += 1;
				break;
			case Manager_Instance.ITEM_TYPE.ITEM_TYPE_FIX3:
				Manager_PlayerPrefs.Instance.ItemHave["Item_Repair003"] += 1;
				break;
			case Manager_Instance.ITEM_TYPE.ITEM_TYPE_FIX4:
				Manager_PlayerPrefs.Instance.ItemHave["Item_Repair004"] += 1;
				break;
			case Manager_Instance.ITEM_TYPE.ITEM_TYPE_FIX5:
				Manager_PlayerPrefs.Instance.ItemHave["Item_Repair005"] += 1;
				break;

			case Manager_Instance.ITEM_TYPE.ITEM_TYPE_GOLD:
			case Manager_Instance.ITEM_TYPE.ITEM_TYPE_REDGOLD:
		


				int increaseCarrot = 0;
				
				
				if(Manager_PlayerPrefs.Instance.CommanderItem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitCommander].StatusType == "Carrot")
				{
					if(Manager_PlayerPrefs.Instance.CommanderItem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitCommander].name
						!= "Item_Pt_Cd00001")
						increaseCarrot = (int)Manager_PlayerPrefs.Instance.CommanderItem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitCommander].Status;
				}


				
				
				
				int IncreaseGoldPoint=100;
				switch (Manager_PlayerPrefs.Instance.Difficulty)
				{
				case Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_EASY:
				default:
					
					IncreaseGoldPoint = (int)((Manager_PlayerPrefs.Instance.increaseGold * ItemPower) + ItemPower) + increaseCarrot;
					
					break;
				case Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_NORMAL:
					
					IncreaseGoldPoint = (int)((Manager_PlayerPrefs.Instance.increaseGold * ItemPower) + ItemPower)*2 + increaseCarrot;
					
					break;
				case Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_HARD:
					
					IncreaseGoldPoint = (int)((Manager_PlayerPrefs.Instance.increaseGold * ItemPower) + ItemPower)*3 + increaseCarrot;
					
					break;
				}
				
				
				
				
				
				
				//경 화폐 + 획득화폐 = 총 획득화폐

				Manager_PlayerPrefs.Instance.Gold += IncreaseGoldPoint;
				Manager_Instance.Instance.IngameCoin += IncreaseGoldPoint;
				Manager_Instance.Instance.GameBoardCoinCount += IncreaseGoldPoint;

				break;

			case Manager_Instance.ITEM_TYPE.ITEM_TYPE_HIGHEXPLOSIVE:
				Manager_PlayerPrefs.Instance.ItemHave["Item_Shell101"] += ItemPower;
				break;
			case Manager_Instance.ITEM_TYPE.ITEM_TYPE_ARMORPIERCING:
				Manager_PlayerPrefs.Instance.ItemHave["Item_Shell102"] += ItemPower;
				break;
			
			case Manager_Instance.ITEM_TYPE.ITEM_TYPE_SMOKESHELL:
				Manager_PlayerPrefs.Instance.ItemHave["Item_Shell103"] += ItemPower;
				break;
			case Manager_Instance.ITEM_TYPE.ITEM_TYPE_WPESHELL:
				Manager_PlayerPrefs.Instance.ItemHave["Item_Shell104"] += ItemPower;
				break;


			default:
			Manager_PlayerPrefs.Instance.ItemHave["Item_Repair001"] += 1;
			break;

		}

		
		gameObject.SetActive (false);
		
		}
	
	/// <summary>
	/// All meshes are hidden first so that only the one for the given type stays on. GOLD shows
	/// Coin and REDGOLD shows RedCoin. ADS and unlisted types leave everything hidden, and this
	/// method never turns on Star or Diamond.
	/// </summary>
	void MeshOffSet (Manager_Instance.ITEM_TYPE ItemType)
	{
		//활성화를 우선 전부 모두 끈다.

		Star.SetActive (false);
		RedCoin.SetActive (false);
		Diamond.SetActive (false);
		Coin.SetActive (false);
		Ob_Repair001.SetActive (false);
		Ob_Repair002.SetActive (false);
		Ob_Repair003.SetActive (false);
		Ob_Repair004.SetActive (false);
		Ob_Repair005.SetActive (false);
		Ob_Shell101.SetActive (false);
		Ob_Shell102.SetActive (false);
		Ob_Shell103.SetActive (false);
		Ob_Shell104.SetActive (false);

		switch(ItemType)
		{
		case Manager_Instance.ITEM_TYPE.ITEM_TYPE_FIX1:
			Ob_Repair001.gameObject.SetActive (true);
			break;
		case Manager_Instance.ITEM_TYPE.ITEM_TYPE_FIX2:
			Ob_Repair002.gameObject.SetActive (true);
			break;
		case Manager_Instance.ITEM_TYPE.ITEM_TYPE_FIX3:
			Ob_Repair003.gameObject.SetActive (true);
			break;
		case Manager_Instance.ITEM_TYPE.ITEM_TYPE_FIX4:
			Ob_Repair004.gameObject.SetActive (true);
			break;
		case Manager_Instance.ITEM_TYPE.ITEM_TYPE_FIX5:
			Ob_Repair005.gameObject.SetActive (true);
			break;

		case Manager_Instance.ITEM_TYPE.ITEM_TYPE_GOLD:
			Coin.gameObject.SetActive (true);
			break;
		case Manager_Instance.ITEM_TYPE.ITEM_TYPE_REDGOLD:
			RedCoin.gameObject.SetActive (true);
			break;

		case Manager_Instance.ITEM_TYPE.ITEM_TYPE_HIGHEXPLOSIVE:
			Ob_Shell101.SetActive (true);
			break;
		case Manager_Instance.ITEM_TYPE.ITEM_TYPE_ARMORPIERCING:
			Ob_Shell102.SetActive (true);
			break;
		case Manager_Instance.ITEM_TYPE.ITEM_TYPE_SMOKESHELL:
			Ob_Shell103.SetActive (true);
			break;
		case Manager_Instance.ITEM_TYPE.ITEM_TYPE_WPESHELL:
			Ob_Shell104.SetActive (true);
			break;
		case Manager_Instance.ITEM_TYPE.ITEM_TYPE_ADS:

			break;



		}
		
			
	}
}
