/*
 * Serves as the persistent game manager: a lazily created singleton that, in Awake, caches
 * Resources loads and fills tag-keyed pools with inactive copies of projectiles, enemy and ally
 * units, items and mines, giving each unit class a counter window. SetBody and SetSlot rebuild a
 * tank by replacing its body and then calling the turret, commander, machine-gun and flag setters
 * in order, each placing its part on a bone or anchor under Bone_Tank. Player-tank setters raise
 * IsPlayerSetGuns so that Update refreshes the guns once on a later frame. The rest spawns pooled
 * items and effects, animates result-board totals and toggles saved options.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Resources;

public class Manager_Instance : MonoBehaviour
{
	/// <summary>
	/// Registry of every pooled object, keyed by the GameObject tag read when Add is called; Add,
	/// Remove, GetList and PlayerDead all go through it. It is created in Awake before any pool is
	/// filled, so an Add made before that point would throw.
	/// </summary>
	public Dictionary<string,List<Objects>>ObjectMap;
	/// <summary>
	/// The same list instance that ObjectMap holds under the "Item" tag, captured at the end of
	/// Awake; SpawnItemList indexes it with Item.InstancCount as a cursor.
	/// </summary>
	public List<Objects> ItemList;
	GUIStyle guiStyle;
	public int GameScore=0;
	public float IncreaseGameScore=0;
	/// <summary>
	/// Scene references found by name in Awake; the part setters reach Tank_Player through
	/// PlayerTank or through the parent of the body they are given.
	/// </summary>
	public GameObject PlayerTank;
	public Manager_NGUI manager_ngui;
	public SpawnInfo spawninfo;
	//FPS
	public float FPS;
	public int FPSCOUNT;
	public int FPSCOUNTTOTAL;
	
	/// <summary>
	/// Countdown driven by ClickCo; Clicked stays true while it is above zero, which is how
	/// StartClick ignores repeated taps.
	/// </summary>
	public float ClickTime;
	public bool Clicked;

	/// <summary>
	/// Pool size for each regular unit type, and also the width of each unit class's counter window
	/// set in Awake; for example, ten inf_Soldier copies and a window of 0 to 10 for Soldier_Inf.
	/// </summary>
	int UnitInstaceCount=10;
	/// <summary>
	/// Copies made for each boss, aircraft and Air_Bomber, and the step by which the running
	/// UnitCount advances after each boss or aircraft type.
	/// </summary>
	int SingleInstaceCount=1;
	/// <summary>
	/// Copies made for each projectile prefab in the bullet loop, except ParaBox, which uses
	/// ParaBox.InstanceMaxCount.
	/// </summary>
	int BulletInstaceCount=30;
	/// <summary>
	/// Running totals that increaseInstance advances after each unit type; the current UnitCount
	/// becomes the next class's UnitMinCount and UnitnowCount, and UnitMaxCount becomes its
	/// UnitMaxCount.
	/// </summary>
	int UnitCount;
	int UnitMaxCount;
	public int ContinueCount=1;
	//
	public float IngameEXP;//실시간 획득한 EXP 량
	public float IngameScore;//실시간 획득한 Socre 량
	public float IngameCoin;//실시간 획득한 코인 량
	public float IngameKill;//실시간 Kill 수 
	
	public float IngameProgressEXP;//실시간 획득한 EXP 보드
	public float IngameProgressScore;//실시간 획득한 Score 보드
	public float IngameCoinProgress;//실시간 획득한 코인 보드
	public float IngameKillProgress;//실시간 Kill 보드

	public float GameBoardLevel;// 게임오버시 레벨 보드
	public float GameBoardEXPCount;// 게임오버시 획득 EXP 량
	public float GameBoardCoinCount;// 게임오버시 획득 코인 량
	public float GameBoardKillCount;// 게임오버시 Kill 수 
	
	/// <summary>
	/// Display values that ResultCo animates toward the matching GameBoard counts; the EXP board
	/// starts from its current value, while the coin and kill boards start from 0.
	/// </summary>
	public float GameBoardEXPCountProgress;// 게임오버시 획득 EXP 보드
	public float GameBoardCoinCountProgress;// 게임오버시 획득 코인 보드
	public float GameBoardKillCountProgress;// 게임오버시 Kill 보드

	/// <summary>
	/// Path-keyed caches filled by LoadPrefab and LoadTexture. A path whose load failed is stored
	/// with a null value, and because the Find methods then return null, the next Load call tries
	/// Resources again.
	/// </summary>
	private Dictionary<string, GameObject> mLoadedPrefabList = new Dictionary<string, GameObject>();
	private Dictionary<string, Texture> mLoadedTextureList = new Dictionary<string, Texture>();

	/// <summary>
	/// Static, so it is shared across instances and readable without going through Instance;
	/// PlayerDead sets it to true.
	/// </summary>
	public static bool IsPlayerDead = false;

	/// <summary>
	/// Cache lookup only: returns null both for a path that was never loaded and for one cached as
	/// null, and never touches Resources.
	/// </summary>
	public GameObject FindPrefab(string prefabPath)
	{
		if (!mLoadedPrefabList.ContainsKey(prefabPath))
		{
			return null;
		}
		return mLoadedPrefabList[prefabPath];
	}

	/// <summary>
	/// Returns the cached prefab when present; otherwise loads it with Resources.Load, relative to
	/// a Resources folder, and caches the result. A failed load logs an error and still writes null
	/// into the cache, so every later call with the same path repeats both the load and the error.
	/// Instantiating the prefab is left to the caller.
	/// </summary>
	public GameObject LoadPrefab(string prefabPath)
	{
		GameObject obj = FindPrefab(prefabPath);
		if (obj != null)
			return obj;

		obj = Resources.Load(prefabPath, typeof(GameObject)) as GameObject;
		if (obj == null)
		{
			Debug.LogError("Not found prefab : " + prefabPath);
		}

		mLoadedPrefabList[prefabPath] = obj;
		return obj;
	}

	public Texture FindTexture(string texturePath)
	{
		if (!mLoadedTextureList.ContainsKey(texturePath))
		{
			return null;
		}
		return mLoadedTextureList[texturePath];
	}

	/// <summary>
	/// Same cache-then-load pattern as LoadPrefab, for textures, except that a failed load is
	/// cached as null without any log.
	/// </summary>
	public Texture LoadTexture(string texturePath)
	{
		Texture obj = FindTexture(texturePath);
		if (obj != null)
			return obj;

		obj = Resources.Load(texturePath, typeof(Texture)) as Texture;
		mLoadedTextureList[texturePath] = obj;
		return obj;
	}
	
	/// <summary>
	/// Backing field for Instance. Awake overwrites it with whichever component wakes, so the most
	/// recently awakened instance is the one returned.
	/// </summary>
	private static Manager_Instance sInstance;
	
	/// <summary>
	/// Lazily creates a GameObject named "_UnitManager" carrying this component when none exists.
	/// AddComponent runs Awake at once, so the returned object has already built its pools and
	/// looked up the scene objects that Awake needs.
	/// </summary>
	public static Manager_Instance Instance
	{
		get
		{
			if (sInstance == null)
			{
				GameObject gameObject = new GameObject("_UnitManager");
				sInstance = gameObject.AddComponent<Manager_Instance>();
			}
			
			return sInstance;
		}
	}
	public void Callinstances()
	{
		
	}
	/// <summary>
	/// Wraps the Unity Ads calls: ShowUnityAds plays the "rewardedVideoZone" placement, and
	/// ReadyUnityAds reports whether an ad can be shown, so it is the check to make before showing
	/// one.
	/// </summary>
	public bool ReadyUnityAds()
	{
		return UnityEngine.Advertisements.Advertisement.IsReady();
	}
	
	public void ShowUnityAds()
	{
		UnityEngine.Advertisements.Advertisement.Show("rewardedVideoZone");
	}
	/// <summary>
	/// Builds the whole runtime in a fixed order: it registers this instance, asks for 50 frames
	/// per second, initialises ads, prepares Manager_PlayerPrefs, looks up scene objects and then
	/// fills the pools. The lookups need GameObjects named "PlayerTank", "UI
	/// Root_With_Manager_NGUI_Tween" and "UnitSpawn". If either of the last two is absent,
	/// GetComponent is called on null and Awake throws before any pool exists.
	/// </summary>
	void Awake()
	{
		sInstance = this;
		Application.targetFrameRate = 50;
		UnityEngine.Advertisements.Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID");
		UnityEngine.Advertisements.Advertisement.UnityDeveloperInternalTestMode = false;

		Manager_PlayerPrefs.Instance.MakeInstance();
		//Player 탱크
		PlayerTank =GameObject.Find("PlayerTank");
		//NGUI Manager
		manager_ngui = GameObject.Find("UI Root_With_Manager_NGUI_Tween").GetComponent<Manager_NGUI>();

		spawninfo = GameObject.Find("UnitSpawn").GetComponent<SpawnInfo>();
		// Keeps the manager alive across scene loads, and with it every pooled copy parented under
		// it.
		DontDestroyOnLoad(gameObject);
		// Must exist before the first Add call below, since Add indexes it directly.
		ObjectMap = new Dictionary<string, List<Objects>>() ;

		guiStyle = new GUIStyle();
		guiStyle.fontSize=15;
		guiStyle.normal.textColor = Color.red; 



		GameObject obj;
		// Starts the running maximum one pool size ahead of UnitCount, which is 0, so the first
		// unit class gets the window 0 to 10.
		UnitMaxCount =UnitInstaceCount;

		#region [Bullet] 유닛보다 먼저 (Turret_FlameThrower 가 Awake 에서 "Frame" 을 찾는다)
		
		foreach (string bullet in new string[] {"Cannon", "Karl", "Mortal", "Grenade", "Roket", "RoketLuncher", "Bome", "Frame", "ParaBox"})
		{
			obj = LoadPrefab("Prefabs/Objects/"+bullet);
			if (obj!=null)
			{
				// Worked case: "Cannon" gets BulletInstaceCount, which is 30 copies, while
				// "ParaBox" gets however many ParaBox.InstanceMaxCount holds. A path that fails to
				// load is skipped, and that projectile gets no pool.
				for (int i=0;i<(bullet=="ParaBox" ? ParaBox.InstanceMaxCount : BulletInstaceCount);i++)
				{
					// Every pool loop follows the same steps. Each copy is renamed because
					// Instantiate appends "(Clone)", parented under this manager so it survives
					// scene loads, registered by tag through Add and only then deactivated. The
					// prefab must carry an Objects component, otherwise Add dereferences null.
					GameObject unit =(GameObject)Instantiate(obj);
					unit.name=bullet;
					unit.transform.parent=transform;
					Add(unit.GetComponent<Objects>());
					unit.gameObject.SetActive(false);
				}
			}
		}
		
		#endregion
		
		#region 1Tier Unit [Inf]
		
		obj = LoadPrefab("Prefabs/Objects/inf_Soldier");
		if (obj!=null)
		{
			for (int i=0;i<UnitInstaceCount;i++)
			{
				GameObject unit =(GameObject)Instantiate(obj);
				unit.name="inf_Soldier";
				unit.transform.parent=transform;
				Add(unit.GetComponent<Objects>());
				unit.gameObject.SetActive(false);
			}
		}
		
		//1Tier_Unit1 셋팅 
		Soldier_Inf.UnitMaxCount=UnitMaxCount;
		// Each class gets UnitMinCount = UnitnowCount = UnitCount and UnitMaxCount = UnitMaxCount,
		// after which increaseInstance adds the pool size to both totals. So Soldier_Inf gets 0 to
		// 10, Soldier_Grenadier 10 to 20, Soldier_MG42 20 to 30, and so on in steps of ten through
		// Tank_Pack38 at 140 to 150. Moving or removing a block shifts every later window.
		Soldier_Inf.UnitMinCount=UnitCount;
		Soldier_Inf.UnitnowCount=UnitCount;
		increaseInstance(UnitInstaceCount);
		
		
		obj = LoadPrefab("Prefabs/Objects/inf_Assault");
		if (obj!=null)
		{
			for (int i=0;i<UnitInstaceCount;i++)
			{
				GameObject unit =(GameObject)Instantiate(obj);
				unit.name="inf_Assault";
				unit.transform.parent=transform;
				Add(unit.GetComponent<Objects>());
				unit.gameObject.SetActive(false);
			}
		}

		//1Tier_Unit2 셋팅
		Soldier_Grenadier.UnitMaxCount=UnitMaxCount;
		Soldier_Grenadier.UnitMinCount=UnitCount;
		Soldier_Grenadier.UnitnowCount=UnitCount;
		increaseInstance(UnitInstaceCount);
				
		
		obj = LoadPrefab("Prefabs/Objects/inf_Mg");
		if (obj!=null)
		{
			for (int i=0;i<UnitInstaceCount;i++)
			{
				GameObject unit =(GameObject)Instantiate(obj);
				unit.name="inf_Mg";
				unit.transform.parent=transform;
				Add(unit.GetComponent<Objects>());
				unit.gameObject.SetActive(false);
			}
		}

		//1Tier_Unit3셋팅
		Soldier_MG42.UnitMaxCount=UnitMaxCount;
		Soldier_MG42.UnitMinCount=UnitCount;
		Soldier_MG42.UnitnowCount=UnitCount;
		
		increaseInstance(UnitInstaceCount);
		
		obj = LoadPrefab("Prefabs/Objects/inf_Girl");
		if (obj!=null)
		{
			for (int i=0;i<UnitInstaceCount;i++)
			{
				GameObject unit =(GameObject)Instantiate(obj);
				unit.name="inf_Girl";
				unit.transform.parent=transform;
				Add(unit.GetComponent<Objects>());
				unit.gameObject.SetActive(false);
			}
		}
		
		//1Tier_Unit3셋팅
		Soldier_Girl.UnitMaxCount=UnitMaxCount;
		Soldier_Girl.UnitMinCount=UnitCount;
		Soldier_Girl.UnitnowCount=UnitCount;
		
		increaseInstance(UnitInstaceCount);
		
		obj = LoadPrefab("Prefabs/Objects/inf_Mortar");
		if (obj!=null)
		{
			for (int i=0;i<UnitInstaceCount;i++)
			{
				GameObject unit =(GameObject)Instantiate(obj);
				unit.name="inf_Mortar";
				unit.transform.parent=transform;
				Add(unit.GetComponent<Objects>());
				unit.gameObject.SetActive(false);
			}
		}
		
		//1Tier_Unit4셋팅
		Soldier_Motal.UnitMaxCount=UnitMaxCount;
		Soldier_Motal.UnitMinCount=UnitCount;
		Soldier_Motal.UnitnowCount=UnitCount;
		
		increaseInstance(UnitInstaceCount);
		

		
		obj = LoadPrefab("Prefabs/Objects/inf_Panzer");
		if (obj!=null)
		{
			for (int i=0;i<UnitInstaceCount;i++)
			{
				GameObject unit =(GameObject)Instantiate(obj);
				unit.name="inf_Panzer";
				unit.transform.parent=transform;
				Add(unit.GetComponent<Objects>());
				unit.gameObject.SetActive(false);
			}
		}
		
		//1Tier_Unit6셋팅
		Soldire_Panzerfaust.UnitMaxCount=UnitMaxCount;
		Soldire_Panzerfaust.UnitMinCount=UnitCount;
		Soldire_Panzerfaust.UnitnowCount=UnitCount;
		
		increaseInstance(UnitInstaceCount);
		
		obj = LoadPrefab("Prefabs/Objects/inf_Pioneer");
		if (obj!=null)
		{
			for (int i=0;i<UnitInstaceCount;i++)
			{
				GameObject unit =(GameObject)Instantiate(obj);
				unit.name="inf_Pioneer";
				unit.transform.parent=transform;
				Add(unit.GetComponent<Objects>());
				unit.gameObject.SetActive(false);
			}
		}
		
		//1Tier_Unit7셋팅
		Soldier_kamikaze.UnitMaxCount=UnitMaxCount;
		Soldier_kamikaze.UnitMinCount=UnitCount;
		Soldier_kamikaze.UnitnowCount=UnitCount;
		
		increaseInstance(UnitInstaceCount);
		#endregion
		
		#region 2Tier_Unit [Arm]
		
		obj = LoadPrefab("Prefabs/Objects/Arm_Panzer1");
		if (obj!=null)
		{
			for (int i=0;i<UnitInstaceCount;i++)
			{
				GameObject unit =(GameObject)Instantiate(obj);
				unit.name="Arm_Panzer1";
				unit.transform.parent=transform;
				Add(unit.GetComponent<Objects>());
				unit.gameObject.SetActive(false);
			}
		}
		
		//2Tier_Unit1셋팅
		Tank_Panzer.UnitMaxCount=UnitMaxCount;
		Tank_Panzer.UnitMinCount=UnitCount;
		Tank_Panzer.UnitnowCount=UnitCount;
		
		increaseInstance(UnitInstaceCount);
		obj = LoadPrefab("Prefabs/Objects/Arm_Panzer2");
		if (obj!=null)
		{
			for (int i=0;i<UnitInstaceCount;i++)
			{
				GameObject unit =(GameObject)Instantiate(obj);
				unit.name="Arm_Panzer2";
				unit.transform.parent=transform;
				Add(unit.GetComponent<Objects>());
				unit.gameObject.SetActive(false);
			}
		}
		
		//2Tier_Unit2셋팅
		Tank_PanzerII.UnitMaxCount=UnitMaxCount;
		Tank_PanzerII.UnitMinCount=UnitCount;
		Tank_PanzerII.UnitnowCount=UnitCount;
		
		increaseInstance(UnitInstaceCount);

		obj = LoadPrefab("Prefabs/Objects/Arm_AssaultGun");
		if (obj!=null)
		{
			for (int i=0;i<UnitInstaceCount;i++)
			{
				GameObject unit =(GameObject)Instantiate(obj);
				unit.name="Arm_AssaultGun";
				unit.transform.parent=transform;
				Add(unit.GetComponent<Objects>());
				unit.gameObject.SetActive(false);
			}
		}
		
		//2Tier_Unit3셋팅
		Tank_StuH42.UnitMaxCount=UnitMaxCount;
		Tank_StuH42.UnitMinCount=UnitCount;
		Tank_StuH42.UnitnowCount=UnitCount;
		
		increaseInstance(UnitInstaceCount);
		
		obj = LoadPrefab("Prefabs/Objects/Arm_Bike");
		if (obj!=null)
		{
			for (int i=0;i<UnitInstaceCount;i++)
			{
				GameObject unit =(GameObject)Instantiate(obj);
				unit.name="Arm_Bike";
				unit.transform.parent=transform;
				Add(unit.GetComponent<Objects>());
				unit.gameObject.SetActive(false);
			}
		}
		
		//2Tier_Unit4셋팅
		Tank_Bike.UnitMaxCount=UnitMaxCount;
		Tank_Bike.UnitMinCount=UnitCount;
		Tank_Bike.UnitnowCount=UnitCount;
		
		increaseInstance(UnitInstaceCount);
		
		obj = LoadPrefab("Prefabs/Objects/Arm_Bike1");
		if (obj!=null)
		{
			for (int i=0;i<UnitInstaceCount;i++)
			{
				GameObject unit =(GameObject)Instantiate(obj);
				unit.name="Arm_Bike1";
				unit.transform.parent=transform;
				Add(unit.GetComponent<Objects>());
				unit.gameObject.SetActive(false);
			}
		}
		
		//2Tier_Unit5셋팅
		Tank_Bike1.UnitMaxCount=UnitMaxCount;
		Tank_Bike1.UnitMinCount=UnitCount;
		Tank_Bike1.UnitnowCount=UnitCount;
		
		increaseInstance(UnitInstaceCount);
		
		obj = LoadPrefab("Prefabs/Objects/Arm_HalfTrack");
		if (obj!=null)
		{
			for (int i=0;i<UnitInstaceCount;i++)
			{
				GameObject unit =(GameObject)Instantiate(obj);
				unit.name="Arm_HalfTrack";
				unit.transform.parent=transform;
				Add(unit.GetComponent<Objects>());
				unit.gameObject.SetActive(false);
			}
		}
		
		//2Tier_Unit6셋팅
		Tank_FalfTruck.UnitMaxCount=UnitMaxCount;
		Tank_FalfTruck.UnitMinCount=UnitCount;
		Tank_FalfTruck.UnitnowCount=UnitCount;
		increaseInstance(UnitInstaceCount);
		
		obj = LoadPrefab("Prefabs/Objects/Arm_HalfTrack1");
		if (obj != null)
		{
			for (int i=0;i<UnitInstaceCount;i++)
			{
				GameObject unit =(GameObject)Instantiate(obj);
				unit.name="Arm_HalfTrack1";
				unit.transform.parent=transform;
				Add(unit.GetComponent<Objects>());
				unit.gameObject.SetActive(false);
			}
		}

		Tank_HalfTruck1.UnitMaxCount=UnitMaxCount;
		Tank_HalfTruck1.UnitMinCount= UnitCount;
		Tank_HalfTruck1.UnitnowCount= UnitCount;
		increaseInstance(UnitInstaceCount);
		
		obj = LoadPrefab("Prefabs/Objects/Arm_AntiTank");
		if (obj!=null)
		{
			for (int i=0;i<UnitInstaceCount;i++)
			{
				GameObject unit =(GameObject)Instantiate(obj);
				unit.name="Arm_AntiTank";
				unit.transform.parent=transform;
				Add(unit.GetComponent<Objects>());
				unit.gameObject.SetActive(false);
			}
		}
		
		//2Tier_Unit7셋팅
		Tank_Pack38.UnitMaxCount=UnitMaxCount;
		Tank_Pack38.UnitMinCount=UnitCount;
		Tank_Pack38.UnitnowCount=UnitCount;
		
		increaseInstance(UnitInstaceCount);
		
		#endregion 
		
		#region Boss_Tank [Tank]
		
		//Boss_Tank1 셋팅
		obj = LoadPrefab("Prefabs/Objects/Boss_A7V");
		if (obj!=null)
		{
			for (int i=0;i<SingleInstaceCount;i++)
			{
				GameObject unit =(GameObject)Instantiate(obj);
				unit.name="Boss_A7V";
				unit.transform.parent=transform;
				Add(unit.GetComponent<Objects>());
				unit.gameObject.SetActive(false);
			}
		}
		
		//Boss_Tank1 셋팅
		Tank_A7V.UnitMaxCount=UnitMaxCount;
		// For the bosses and aircraft the step is SingleInstaceCount, so both totals grow by one
		// per type and the maximum stays ten above the minimum. Tank_A7V gets 150 to 160,
		// Tank_Kari 151 to 161, and so on, ending with Plain_AirDrop at 159 to 169.
		Tank_A7V.UnitMinCount=UnitCount;
		Tank_A7V.UnitnowCount=UnitCount;
		increaseInstance(SingleInstaceCount);
		
		obj = LoadPrefab("Prefabs/Objects/Boss_Karl");
		if (obj!=null)
		{
			for (int i=0;i<SingleInstaceCount;i++)
			{
				GameObject unit =(GameObject)Instantiate(obj);
				unit.name="Boss_Karl";
				unit.transform.parent=transform;
				Add(unit.GetComponent<Objects>());
				unit.gameObject.SetActive(false);
			}
		}
		
		//Boss_Tank2 셋팅
		Tank_Kari.UnitMaxCount=UnitMaxCount;
		Tank_Kari.UnitMinCount=UnitCount;
		Tank_Kari.UnitnowCount=UnitCount;
		increaseInstance(SingleInstaceCount);

		
		obj = LoadPrefab("Prefabs/Objects/Boss_Ratte");
		if (obj!=null)
		{
			for (int i=0;i<SingleInstaceCount;i++)
			{
				GameObject unit =(GameObject)Instantiate(obj);
				unit.name="Boss_Ratte";
				unit.transform.parent=transform;
				Add(unit.GetComponent<Objects>());
				unit.gameObject.SetActive(false);
			}
		}


		//Boss_Tank3 셋팅
		Tank_Ratte.UnitMaxCount=UnitMaxCount;
		Tank_Ratte.UnitMinCount=UnitCount;
		Tank_Ratte.UnitnowCount=UnitCount;
		increaseInstance(SingleInstaceCount);
		

		
		obj = LoadPrefab("Prefabs/Objects/Boss_Maus");
		if (obj!=null)
		{
			for (int i=0;i<SingleInstaceCount;i++)
			{
				GameObject unit =(GameObject)Instantiate(obj);
				unit.name="Boss_Maus";
				unit.transform.parent=transform;
				Add(unit.GetComponent<Objects>());
				unit.gameObject.SetActive(false);
			}
		}
		
		//Boss_Tank4 셋팅
		Tank_Maus.UnitMaxCount=UnitMaxCount;
		Tank_Maus.UnitMinCount=UnitCount;
		Tank_Maus.UnitnowCount=UnitCount;
		increaseInstance(SingleInstaceCount);
		

		
		obj = LoadPrefab("Prefabs/Objects/Boss_Monstar");
		if (obj!=null)
		{
			for (int i=0;i<SingleInstaceCount;i++)
			{
				GameObject unit =(GameObject)Instantiate(obj);
				unit.name="Boss_Monstar";
				unit.transform.parent=transform;
				Add(unit.GetComponent<Objects>());
				unit.gameObject.SetActive(false);
			}
		}
		
		//Boss_Tank5 셋팅
		Tank_Monstar.UnitMaxCount=UnitMaxCount;
		Tank_Monstar.UnitMinCount=UnitCount;
		Tank_Monstar.UnitnowCount=UnitCount;
		increaseInstance(SingleInstaceCount);
		
		#endregion 
		
		#region Boss_Plain [Plain]
		
		obj = LoadPrefab("Prefabs/Objects/Luf_Stuka");
		
		if (obj!=null)
		{
			for (int i=0;i<SingleInstaceCount;i++)
			{
				GameObject unit =(GameObject)Instantiate(obj);
				unit.name="Luf_Stuka";
				unit.transform.parent=transform;
				Add(unit.GetComponent<Objects>());
				unit.gameObject.SetActive(false);
			}
		}
		
		//Boss_Plain1 셋팅
		Plain_Stuka.UnitMaxCount=UnitMaxCount;
		Plain_Stuka.UnitMinCount=UnitCount;
		Plain_Stuka.UnitnowCount=UnitCount;
		increaseInstance(SingleInstaceCount);
		

		
		obj = LoadPrefab("Prefabs/Objects/Luf_Fighter");
		
		if (obj!=null)
		{
			for (int i=0;i<SingleInstaceCount;i++)
			{
				GameObject unit =(GameObject)Instantiate(obj);
				unit.name="Luf_Fighter";
				unit.transform.parent=transform;
				Add(unit.GetComponent<Objects>());
				unit.gameObject.SetActive(false);
			}
		}
		
		//Boss_Plain2 셋팅
		Plain_BF109.UnitMaxCount=UnitMaxCount;
		Plain_BF109.UnitMinCount=UnitCount;
		Plain_BF109.UnitnowCount=UnitCount;
		increaseInstance(SingleInstaceCount);
		

		
		obj = LoadPrefab("Prefabs/Objects/Luf_Bomber");
		
		if (obj!=null)
		{
			for (int i=0;i<SingleInstaceCount;i++)
			{
				GameObject unit =(GameObject)Instantiate(obj);
				unit.name="Luf_Bomber";
				unit.transform.parent=transform;
				Add(unit.GetComponent<Objects>());
				unit.gameObject.SetActive(false);
			}
		}
		
		//Boss_Plain3 셋팅
		Plain_Heinkel.UnitMaxCount=UnitMaxCount;
		Plain_Heinkel.UnitMinCount=UnitCount;
		Plain_Heinkel.UnitnowCount=UnitCount;
		increaseInstance(SingleInstaceCount);

		
		obj = LoadPrefab("Prefabs/Objects/Luf_FBomber");
		
		if (obj!=null)
		{
			for (int i=0;i<SingleInstaceCount;i++)
			{
				GameObject unit =(GameObject)Instantiate(obj);
				unit.name="Luf_FBomber";
				unit.transform.parent=transform;
				Add(unit.GetComponent<Objects>());
				unit.gameObject.SetActive(false);
			}
		}
		
		//Boss_Plain4 셋팅
		Plain_Ju88.UnitMaxCount=UnitMaxCount;
		Plain_Ju88.UnitMinCount=UnitCount;
		Plain_Ju88.UnitnowCount=UnitCount;
		increaseInstance(SingleInstaceCount);
		
		
		obj = LoadPrefab("Prefabs/Objects/Luf_Airdrop");
		
		if (obj!=null)
		{
			for (int i=0;i<SingleInstaceCount;i++)
			{
				GameObject unit =(GameObject)Instantiate(obj);
				unit.name="Luf_Airdrop";
				unit.transform.parent=transform;
				Add(unit.GetComponent<Objects>());
				unit.gameObject.SetActive(false);
			}
		}
		
		//Boss_Plain5 셋팅
		Plain_AirDrop.UnitMaxCount=UnitMaxCount;
		Plain_AirDrop.UnitMinCount=UnitCount;
		Plain_AirDrop.UnitnowCount=UnitCount;
		increaseInstance(SingleInstaceCount);
		
		#endregion 
		
		#region [AirBomb]
		
		obj = LoadPrefab("Prefabs/Objects/Air_Bomber");
		
		if (obj!=null)
		{
			for (int i=0;i<SingleInstaceCount;i++)
			{
				GameObject unit =(GameObject)Instantiate(obj);
				// The name is written onto the Unit component before the copy is registered.
				// Air_Bomber gets no counter window, and no increaseInstance call follows it.
				unit.GetComponent<Unit>().UnitInstanceName="Un_Aid_0002";
				unit.name="Air_Bomber";
				unit.transform.parent=transform;
				Add(unit.GetComponent<Objects>());
				unit.gameObject.SetActive(false);
			}
		}
		
		
		#endregion 
		
		#region [Ally]
		
		obj = LoadPrefab("Prefabs/Objects/inf_Ranger");
		if (obj!=null)
		{
			for (int i=0;i<UnitInstaceCount;i++)
			{
				GameObject unit =(GameObject)Instantiate(obj);
				unit.name="inf_Ranger";
				unit.transform.parent=transform;
				Add(unit.GetComponent<Objects>());
				unit.gameObject.SetActive(false);
			}
		}
		
		// The ally classes use fixed windows outside the running total: Soldier_Ranger gets 0 to
		// 10 from the pool size, and Tank_Sharman gets 10 to 20 from double the pool size. Because
		// increaseInstance is not called here, they leave the enemy windows unchanged.
		Soldier_Ranger.UnitMaxCount=UnitInstaceCount;
		Soldier_Ranger.UnitMinCount=0;
		Soldier_Ranger.UnitnowCount=0;
		
		obj = LoadPrefab("Prefabs/Objects/Arm_Sherman");
		if (obj!=null)
		{
			for (int i=0;i<UnitInstaceCount;i++)
			{
				GameObject unit =(GameObject)Instantiate(obj);
				unit.name="Arm_Sherman";
				unit.transform.parent=transform;
				Add(unit.GetComponent<Objects>());
				unit.gameObject.SetActive(false);
			}
		}
		
		Tank_Sharman.UnitMaxCount=UnitInstaceCount*2;
		Tank_Sharman.UnitMinCount=UnitInstaceCount;
		Tank_Sharman.UnitnowCount=UnitInstaceCount;
		
		#endregion 
		
		#region [Item]
		
		obj = LoadPrefab("Prefabs/Objects/Item");
		
		if (obj!=null)
		{
			// The item pool size comes from Item.InstanceMaxCount rather than from a count held by
			// this class.
			for (int i=0;i<Item.InstanceMaxCount;i++)
			{
				GameObject unit =(GameObject)Instantiate(obj);
				unit.name="Item";
				unit.transform.parent=transform;
				Add(unit.GetComponent<Objects>());
				unit.gameObject.SetActive(false);
			}
		}
		
		#endregion 
		
		#region [포탄]
		
		obj = LoadPrefab("Prefabs/Objects/Obj_Mine1");
		
		if (obj!=null)
		{
			for (int i=0;i<Mine.InstanceMaxCount;i++)
			{
				GameObject unit =(GameObject)Instantiate(obj);
				// Copies of the Obj_Mine1 prefab are named "Obj_Mine", not after their path.
				unit.name="Obj_Mine";
				unit.transform.parent=transform;
				Add(unit.GetComponent<Objects>());
				unit.gameObject.SetActive(false);
			}
		}
		
		
		obj = LoadPrefab("Prefabs/Objects/Obj_Mine2");
		
		if (obj!=null)
		{
			// The Mine2 and Mine3 loops start at InstanceNowCount, and the wire loop starts at
			// InstanceMinCount, so each creates the maximum minus that start. For example, a start
			// of 2 and a maximum of 10 would make 8 copies, and a start at or above the maximum
			// makes none.
			for (int i=Mine2.InstanceNowCount;i<Mine2.InstanceMaxCount;i++)
			{
				GameObject unit =(GameObject)Instantiate(obj);
				unit.name="Obj_Mine2";
				unit.transform.parent=transform;
				Add(unit.GetComponent<Objects>());
				unit.gameObject.SetActive(false);
			}
		}
		
		obj = LoadPrefab("Prefabs/Objects/Obj_Mine3");
		
		if (obj!=null)
		{
			for (int i=Mine3.InstanceNowCount;i<Mine3.InstanceMaxCount;i++)
			{
				GameObject unit =(GameObject)Instantiate(obj);
				unit.name="Obj_Mine3";
				unit.transform.parent=transform;
				Add(unit.GetComponent<Objects>());
				unit.gameObject.SetActive(false);
			}
		}
		
		obj = LoadPrefab("Prefabs/Objects/Obj_Wire");
		
		if (obj!=null)
		{
			for (int i=Wire.InstanceMinCount;i<Wire.InstanceMaxCount;i++)
			{
				GameObject unit =(GameObject)Instantiate(obj);
				unit.name="Obj_Wire";
				unit.transform.parent=transform;
				Add(unit.GetComponent<Objects>());
				unit.gameObject.SetActive(false);
			}
		}
		#endregion 
		
		
		// Must run after every pool is filled, because it picks up the list stored under the
		// "Item" tag; if no pooled object carries that tag, ItemList is null.
		ItemList= GetList("Item");
		
		Manager_Sound.Instance.PlayBGM("So_Bg_01");
	}
	
	/// <summary>
	/// Advances both running totals by the given pool size. It is called right after each unit
	/// class copies the current totals, which is what makes consecutive windows adjacent.
	/// </summary>
	void increaseInstance(int UnitInstaceCountindex)
	{
		UnitCount+=UnitInstaceCountindex;
		UnitMaxCount+=UnitInstaceCountindex;
	}
	
	/// <summary>
	/// ClickCo sets ClickTime to 0.15 whenever a click starts, so this initial 3 is not the value
	/// the debounce counts down from.
	/// </summary>
	void Start()
	{
		ClickTime = 3f;
		

	}
	
	bool IsPlayerSetGunsLast = false;
	/// <summary>
	/// Deferred request flag. The setters raise it and Update consumes it, so several setter calls
	/// made in one frame lead to a single SetGuns call. Because Destroy only takes effect at the
	/// end of a frame, running SetGuns from Update means the parts removed that way are already
	/// gone.
	/// </summary>
	bool IsPlayerSetGuns = false;
	void Update()
	{
		if(IsPlayerSetGuns)
		{
			// PlayerTank must carry Tank_Player. The flag is cleared only after the call, so if
			// SetGuns throws, the flag stays set and the call repeats next frame.
			PlayerTank.GetComponent<Tank_Player>().SetGuns();
		
			IsPlayerSetGuns = false;
		}
	}
	
	/// <summary>
	/// Runs in this order: pauses the music and marks the death, shows the game-over UI, then
	/// deactivates every pooled "Object" and applies HaveDamage to each "Enemy" whose
	/// UnitInfo.ArmyType is neither "Boss" nor "Girl". Both tags must be keys in ObjectMap,
	/// otherwise the indexer throws KeyNotFoundException, and every "Enemy" entry needs a Unit
	/// component.
	/// </summary>
	public void PlayerDead()
	{
		Manager_Sound.IsBGMPause=true;
		IsPlayerDead = true;

		GameOver();
		
		for (int i = 0; i < ObjectMap["Object"].Count; i++)
		{
			ObjectMap["Object"][i].gameObject.SetActive(false);
		}
		for (int i = 0; i < ObjectMap["Enemy"].Count; i++)
		{
			if(ObjectMap["Enemy"][i].gameObject.GetComponent<Unit>().UnitInfo.ArmyType != "Boss" &&
			   ObjectMap["Enemy"][i].gameObject.GetComponent<Unit>().UnitInfo.ArmyType != "Girl")
			{
				ObjectMap["Enemy"][i].gameObject.GetComponent<Unit>().HaveDamage(10000000000000f);
			}
		}
	}
	//클릭연타 방지용
	public void StartClick()
	{
		// The first call marks Clicked and starts ClickCo; calls made while Clicked is true do
		// nothing.
		if(!Clicked)
		{
			Clicked=true;
			StartCoroutine("ClickCo");
		}
			
	}
	IEnumerator ClickCo()
	{
		// Counts down 0.15 seconds of frame time and then clears Clicked. At 50 frames per second,
		// 0.02 seconds each, the loop runs about 8 frames.
		ClickTime =0.15f;
		while(ClickTime >0 )
		{
			ClickTime -=Time.deltaTime;
			yield return null;
		}
		Clicked=false;
	}
	

	//슬롯구매
	public void BuySlot()
	{
		// The second if is the only statement of the first, so both conditions must hold. Gold
		// must be strictly greater than the slot price, which is parsed from the
		// ItemType_Variable1 of Item_Slot301, and UI_GarageTank.MaxPage must be below
		// localTankMaxIndex. With a price of 100, gold of 100 buys nothing, while gold of 101
		// leaves 1. Convert.ToInt32 throws on a non-numeric value.
		if(Manager_PlayerPrefs.Instance.Gold> (System.Convert.ToInt32(Manager_CSV.Instance.CSVParser_Item_TB._DataMap["Item_Slot301"].ItemType_Variable1)))
			if(UI_GarageTank.MaxPage< Manager_PlayerPrefs.Instance.localTankMaxIndex)
		{
			Manager_PlayerPrefs.Instance.Gold -=(System.Convert.ToInt32(Manager_CSV.Instance.CSVParser_Item_TB._DataMap["Item_Slot301"].ItemType_Variable1));
			// This method only deducts the gold and raises the static UI_GarageTank.IsBuySlot
			// flag; it does not add a slot itself.
			UI_GarageTank.IsBuySlot =true;
		}
	}
	//휠드파츠를 장착시킨다.

	public GameObject PlayerTankSet()
	{
		// Rebuilds the in-game tank from the body index saved for the current tank. It returns
		// PlayerTank even when SetBody exits early on an index of -1 or a missing prefab.
		SetBody(Manager_PlayerPrefs.Instance.NowTankInfo().EquitBody,PlayerTank);
				
		return PlayerTank;		
	}
	//게라지의 파츠를 장착시킨다.
	public void SlotTankSet()
	{

		// Returns early when the selected garage page is already the current tank, so repeated
		// taps on the same page do not rebuild it. Otherwise the page becomes NowTank, and the
		// tank is rebuilt through SetSlot with IsPlayerTank false, which skips the gun refresh.
		if(Manager_PlayerPrefs.Instance.NowTank==UI_GarageTank.Pageindex)
			return;

		Manager_PlayerPrefs.Instance.NowTank =UI_GarageTank.Pageindex;
			
		SetSlot(Manager_PlayerPrefs.Instance.localTank[Manager_PlayerPrefs.Instance.NowTank].EquitBody,Manager_PlayerPrefs.Instance.NowTank,PlayerTank);
	}
	
	//////파츠를 장착시킨다. 각 파츠 조회
	public void SetBody(int ItemIndex,GameObject SetTank)
	{
		// Throughout these setters, -1 marks an empty slot: nothing is removed and nothing is
		// built.
		if(ItemIndex ==-1)
			return;
		
		// The old body is removed with Destroy, which only takes effect at the end of the frame,
		// so it still exists while the new parts are attached.
		if(SetTank.GetComponentInChildren<Parts_Body>())
			Destroy(SetTank.GetComponentInChildren<Parts_Body>().gameObject);
		
		
		// The resource name comes from two lookups: Equititem[ItemIndex].name keys the item table,
		// and that row's Item_Resource names the prefab under Prefabs/Objects. A missing key
		// throws KeyNotFoundException.
		string UnitName= Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.Equititem[ItemIndex].name].Item_Resource;

		GameObject obj;
		obj = LoadPrefab("Prefabs/Objects/"+UnitName);
		if (obj == null)
					return ;

		GameObject Parts =(GameObject)Instantiate(obj);
		
		// The new body is parented to SetTank and placed at the world origin. The part setters
		// below receive this body and reach Tank_Player through its parent, so this parenting has
		// to happen first.
		Parts.transform.parent = SetTank.transform;
		Parts.transform.position =Vector3.zero;

		// These Tank_Player fields are written on PlayerTank, not on SetTank, so the references
		// always describe the player tank.
		Instance.PlayerTank.GetComponent<Tank_Player>().gun =null;
		Instance.PlayerTank.GetComponent<Tank_Player>().Tank_Body =Parts;
		
		// Tier comes from the body table, keyed by the ItemType_Variable1 of the item equipped as
		// the current tank's body. It reads NowTankInfo rather than using ItemIndex.
		int Tier = Manager_CSV.Instance.CSVParser_Body_TB._DataMap[Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitBody].name].ItemType_Variable1].Tier;

		//터렛1셋팅
		SetTurret1(Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret1,Parts,true);
		//터렛2셋팅
		SetTurret2(Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret2,Parts,true);
		//터렛3셋팅
		SetTurret3(Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret3,Parts,true);
		//터렛4셋팅
		if(Tier>=2)
		{
			// Turrets are set in ascending order because each extra turret's anchor is positioned
			// on the TurretPoint of the turret below it, and the commander follows them because
			// CommanderPos reads those turrets.
			SetTurret4(Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret4,Parts,true);
		}
		else
		{
			// Tier gates the extra slots: turret 4, machine gun 2 and flag 2 need tier 2 or
			// higher, and turret 5, machine gun 3 and flag 3 need tier 3. A lower tier writes -1
			// into the saved slot, so a tier-1 body unequips all six of these.
			Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret4 = -1;
		}
		//터렛5셋팅
		if(Tier>=3)
		{
			SetTurret5(Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret5,Parts,true);
		}
		else
		{
			Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret5 = -1;
		}

		//커멘더셋팅
		SetCommander(Manager_PlayerPrefs.Instance.NowTankInfo().EquitCommander,Parts,true);

		//기관총1셋팅
		SetMG1(Manager_PlayerPrefs.Instance.NowTankInfo().EquitMachineGun1,Parts,true);
		//기관총2셋팅
		if(Tier>=2)
		{
			SetMG2(Manager_PlayerPrefs.Instance.NowTankInfo().EquitMachineGun2,Parts,true);
		}
		else
		{
			Manager_PlayerPrefs.Instance.NowTankInfo().EquitMachineGun2 = -1;
		}
		//기관총3셋팅
		if(Tier>=3)
		{
			SetMG3(Manager_PlayerPrefs.Instance.NowTankInfo().EquitMachineGun3,Parts,true);
		}
		else
		{
			Manager_PlayerPrefs.Instance.NowTankInfo().EquitMachineGun3 = -1;
		}

		//깃발 1셋팅
		SetFlag1(Manager_PlayerPrefs.Instance.NowTankInfo().EquitFlag1,Parts,true);
		//깃발 2셋팅
		if(Tier>=2)
		{
			SetFlag2(Manager_PlayerPrefs.Instance.NowTankInfo().EquitFlag2,Parts,true);
		}
		else
		{
			Manager_PlayerPrefs.Instance.NowTankInfo().EquitFlag2 = -1;
		}
		//깃발 3셋팅
		if(Tier>=3)
		{
			SetFlag3(Manager_PlayerPrefs.Instance.NowTankInfo().EquitFlag3,Parts,true);
		}
		else
		{
			Manager_PlayerPrefs.Instance.NowTankInfo().EquitFlag3 = -1;
		}
		// The guns are refreshed on a later Update rather than here, while the materials are
		// reapplied immediately.
		IsPlayerSetGuns =true;

		PlayerTank.GetComponent<Tank_Player>().SetMeterial();
	}
	//게라지 프리팹 교체
	public void SetSlot(int ItemIndex,int TankIndex,GameObject SetTank)
	{
		// Garage counterpart of SetBody. It performs the same body swap, but the part indices come
		// from IndexTankInfo(TankIndex), every slot is attempted regardless of tier, IsPlayerTank
		// is false, and Tank_Body and the gun reference are left untouched.
		if(ItemIndex ==-1)
			return;
		
		if(SetTank.GetComponentInChildren<Parts_Body>())
			Destroy(SetTank.GetComponentInChildren<Parts_Body>().gameObject);
		
		
		string UnitName= Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.Equititem[ItemIndex].name].Item_Resource;
		
		GameObject obj;
		obj = LoadPrefab("Prefabs/Objects/"+UnitName);
		if (obj == null)
			return ;
		
		GameObject Parts =(GameObject)Instantiate(obj);
		
		Parts.transform.parent = SetTank.transform;
		Parts.transform.position =Vector3.zero;
		

		SetTurret1(Manager_PlayerPrefs.Instance.IndexTankInfo(TankIndex).EquitTurret1,Parts,false);
		//터렛2셋팅
		SetTurret2(Manager_PlayerPrefs.Instance.IndexTankInfo(TankIndex).EquitTurret2,Parts,false);
		//터렛3셋팅
		SetTurret3(Manager_PlayerPrefs.Instance.IndexTankInfo(TankIndex).EquitTurret3,Parts,false);
		//터렛4셋팅

			SetTurret4(Manager_PlayerPrefs.Instance.IndexTankInfo(TankIndex).EquitTurret4,Parts,false);

		//터렛5셋팅

			SetTurret5(Manager_PlayerPrefs.Instance.IndexTankInfo(TankIndex).EquitTurret5,Parts,false);
		

		//커멘더셋팅
		SetCommander(Manager_PlayerPrefs.Instance.IndexTankInfo(TankIndex).EquitCommander,Parts,false);
		
		//기관총1셋팅
		SetMG1(Manager_PlayerPrefs.Instance.IndexTankInfo(TankIndex).EquitMachineGun1,Parts,false);
		//기관총2셋팅

			SetMG2(Manager_PlayerPrefs.Instance.IndexTankInfo(TankIndex).EquitMachineGun2,Parts,false);

		//기관총3셋팅

			SetMG3(Manager_PlayerPrefs.Instance.IndexTankInfo(TankIndex).EquitMachineGun3,Parts,false);

		
		//깃발 1셋팅
		SetFlag1(Manager_PlayerPrefs.Instance.IndexTankInfo(TankIndex).EquitFlag1,Parts,false);
		//깃발 2셋팅

			SetFlag2(Manager_PlayerPrefs.Instance.IndexTankInfo(TankIndex).EquitFlag2,Parts,false);

		//깃발 3셋팅
	
			SetFlag3(Manager_PlayerPrefs.Instance.IndexTankInfo(TankIndex).EquitFlag3,Parts,false);

	}
	
	/// <summary>
	/// Mounts turret 1 on the body's fixed bone Bone_Tank/TurretPoint. SetTank is the body, and
	/// Tank_Player is taken from its parent. The previous turret is removed with DestroyImmediate,
	/// so it is gone before TurretPos and CommanderPos read positions.
	/// </summary>
	public void SetTurret1(int ItemIndex,GameObject SetTank,bool IsPlayerTank)
	{
		if(ItemIndex ==-1)
			return ;
		
		//기존 파츠 삭제
		if(SetTank.transform.parent.GetComponent<Tank_Player>().Tank_Turret1!=null)
			DestroyImmediate(SetTank.transform.parent.GetComponent<Tank_Player>().Tank_Turret1);
		
		string UnitName= Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.Equititem[ItemIndex].name].Item_Resource;
		GameObject obj;
		obj = LoadPrefab("Prefabs/Objects/"+UnitName);
		if (obj == null)
			return ;
		
		GameObject Parts =(GameObject)Instantiate(obj);
		
		// FindChild returns null when the body lacks Bone_Tank/TurretPoint, in which case setting
		// the position throws.
		Parts.transform.parent = SetTank.transform.FindChild("Bone_Tank/TurretPoint");
		Parts.transform.position =SetTank.transform.FindChild("Bone_Tank/TurretPoint").transform.position;

		SetTank.transform.parent.GetComponent<Tank_Player>().Tank_Turret1 =Parts;

		// Realigns any higher anchors after the replacement; turret 1 is the base of the stack.
		TurretPos(SetTank);
		if(IsPlayerTank){
			CommanderPos(SetTank);
			PlayerTank.GetComponent<Tank_Player>().SetMeterial();
			IsPlayerSetGuns =true;
		}
		
	}
	
	/// <summary>
	/// Turret 2 has no fixed bone. The first time it is needed, an anchor named TurretPoint2 is
	/// created under Bone_Tank from the Resources prefab at path "GameObject", tagged "Ally" and
	/// placed at turret 1's child TurretPoint, so Tank_Turret1 must be set. Later calls reuse the
	/// anchor and only replace the turret.
	/// </summary>
	public void SetTurret2(int ItemIndex,GameObject SetTank,bool IsPlayerTank)
	{		
		if(ItemIndex ==-1)
			return ;
		
		//기존 파츠 삭제
		if(SetTank.transform.parent.GetComponent<Tank_Player>().Tank_Turret2!=null)
			DestroyImmediate(SetTank.transform.parent.GetComponent<Tank_Player>().Tank_Turret2);
		
		string UnitName= Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.Equititem[ItemIndex].name].Item_Resource;
		
		GameObject obj = null;

		if(!SetTank.transform.FindChild("Bone_Tank/TurretPoint2"))
		{
			obj = LoadPrefab("GameObject");
		
			if (obj != null)
			{
				GameObject TurretPoint2 =(GameObject)Instantiate(obj);
				TurretPoint2.tag = "Ally";
				TurretPoint2.transform.parent =SetTank.transform.FindChild("Bone_Tank");
				TurretPoint2.transform.position = SetTank.transform.parent.GetComponent<Tank_Player>().Tank_Turret1.transform.FindChild("TurretPoint").transform.position; 
				TurretPoint2.transform.Rotate(new Vector3(0f,0f,0f));
				
				TurretPoint2.name="TurretPoint2";
			}
		}
		
		obj = LoadPrefab("Prefabs/Objects/"+UnitName);
		if (obj != null)
		{
			GameObject Parts =(GameObject)Instantiate(obj);
			
			Parts.transform.parent = SetTank.transform.FindChild("Bone_Tank/TurretPoint2");
			// The position copies turret 1's TurretPoint, so turret 2 sits on top of turret 1. For
			// example, if that point is 1.2 units above the body origin, turret 2's origin is
			// placed there too.
			Parts.transform.position =SetTank.transform.parent.GetComponent<Tank_Player>().Tank_Turret1.transform.FindChild("TurretPoint").transform.position;


			SetTank.transform.parent.GetComponent<Tank_Player>().Tank_Turret2 =Parts;

			TurretPos(SetTank);
		}
		if(IsPlayerTank){
			CommanderPos(SetTank);
			PlayerTank.GetComponent<Tank_Player>().SetMeterial();
			IsPlayerSetGuns =true;
		}
		
	}
	
	/// <summary>
	/// Same as SetTurret2, one level up: TurretPoint3 is placed on turret 2's TurretPoint, so
	/// Tank_Turret2 must exist. Unlike SetTurret2, TurretPos runs even when the turret prefab
	/// failed to load.
	/// </summary>
	public void SetTurret3(int ItemIndex,GameObject SetTank,bool IsPlayerTank)
	{		
		if(ItemIndex ==-1)
			return ;
		
		//기존 파츠 삭제
		if(SetTank.transform.parent.GetComponent<Tank_Player>().Tank_Turret3!=null)
			DestroyImmediate(SetTank.transform.parent.GetComponent<Tank_Player>().Tank_Turret3);
		
		string UnitName= Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.Equititem[ItemIndex].name].Item_Resource;

		GameObject obj;
		obj = LoadPrefab("GameObject");
		
		if (obj != null && !SetTank.transform.FindChild("Bone_Tank/TurretPoint3"))
		{
			GameObject TurretPoint3 =(GameObject)Instantiate(obj);
			TurretPoint3.tag = "Ally";
			TurretPoint3.transform.parent =SetTank.transform.FindChild("Bone_Tank");
			TurretPoint3.transform.position = SetTank.transform.parent.GetComponent<Tank_Player>().Tank_Turret2.transform.FindChild("TurretPoint").transform.position; 
			TurretPoint3.transform.Rotate(new Vector3(0f,0f,0f));
			
			TurretPoint3.name="TurretPoint3";
		}
		
		obj = LoadPrefab("Prefabs/Objects/"+UnitName);
		if (obj != null)
		{
			GameObject Parts =(GameObject)Instantiate(obj);
			
			Parts.transform.parent = SetTank.transform.FindChild("Bone_Tank/TurretPoint3");
			Parts.transform.position =SetTank.transform.parent.GetComponent<Tank_Player>().Tank_Turret2.transform.FindChild("TurretPoint").transform.position;

			SetTank.transform.parent.GetComponent<Tank_Player>().Tank_Turret3 =Parts;
		}
		TurretPos(SetTank);
		if(IsPlayerTank){
			CommanderPos(SetTank);
			PlayerTank.GetComponent<Tank_Player>().SetMeterial();
			IsPlayerSetGuns =true;
		}
	}
	
	/// <summary>
	/// Turret 4 stacks on turret 3's TurretPoint through a TurretPoint4 anchor; SetBody calls this
	/// only for bodies of tier 2 or higher.
	/// </summary>
	public void SetTurret4(int ItemIndex,GameObject SetTank,bool IsPlayerTank)
	{		
		if(ItemIndex ==-1)
			return ;
		
		//기존 파츠 삭제
		if(SetTank.transform.parent.GetComponent<Tank_Player>().Tank_Turret4!=null)
			DestroyImmediate(SetTank.transform.parent.GetComponent<Tank_Player>().Tank_Turret4);
		
		string UnitName= Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.Equititem[ItemIndex].name].Item_Resource;
		GameObject obj;
		obj = LoadPrefab("GameObject");

		if (obj != null && !SetTank.transform.FindChild("Bone_Tank/TurretPoint4"))
		{
			GameObject TurretPoint4 =(GameObject)Instantiate(obj);
			TurretPoint4.tag = "Ally";
			TurretPoint4.transform.parent =SetTank.transform.FindChild("Bone_Tank");
			TurretPoint4.transform.position = SetTank.transform.parent.GetComponent<Tank_Player>().Tank_Turret3.transform.FindChild("TurretPoint").transform.position; 
			TurretPoint4.transform.Rotate(new Vector3(0f,0f,0f));
		
			TurretPoint4.name="TurretPoint4";
		}

		obj = LoadPrefab("Prefabs/Objects/"+UnitName);
		if (obj != null)
		{
			GameObject Parts =(GameObject)Instantiate(obj);
			
			Parts.transform.parent = SetTank.transform.FindChild("Bone_Tank/TurretPoint4");
			Parts.transform.position =SetTank.transform.parent.GetComponent<Tank_Player>().Tank_Turret3.transform.FindChild("TurretPoint").transform.position;


			SetTank.transform.parent.GetComponent<Tank_Player>().Tank_Turret4 =Parts;

		}
		TurretPos(SetTank);
		if(IsPlayerTank){

			CommanderPos(SetTank);
			PlayerTank.GetComponent<Tank_Player>().SetMeterial();
			IsPlayerSetGuns =true;
		}
		
	}
	
	/// <summary>
	/// Turret 5 stacks on turret 4. Here CommanderPos sits outside the IsPlayerTank check, so it
	/// runs for any tank.
	/// </summary>
	public void SetTurret5(int ItemIndex,GameObject SetTank,bool IsPlayerTank)
	{		
		if(ItemIndex ==-1)
			return ;
		
		//기존 파츠 삭제
		if(SetTank.transform.parent.GetComponent<Tank_Player>().Tank_Turret5!=null)
			DestroyImmediate(SetTank.transform.parent.GetComponent<Tank_Player>().Tank_Turret5);
		string UnitName= Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.Equititem[ItemIndex].name].Item_Resource;
		GameObject obj;
		obj = LoadPrefab("GameObject");
		if (obj != null && !SetTank.transform.FindChild("Bone_Tank/TurretPoint5"))
		{
			GameObject TurretPoint5 =(GameObject)Instantiate(obj);
			TurretPoint5.tag = "Ally";
			TurretPoint5.transform.parent =SetTank.transform.FindChild("Bone_Tank");
			TurretPoint5.transform.position = SetTank.transform.parent.GetComponent<Tank_Player>().Tank_Turret4.transform.FindChild("TurretPoint").transform.position; 
			TurretPoint5.transform.Rotate(new Vector3(0f,0f,0f));
			
			TurretPoint5.name="TurretPoint5";
		}

		obj = LoadPrefab("Prefabs/Objects/"+UnitName);
		if (obj != null)
		{
			GameObject Parts =(GameObject)Instantiate(obj);
			
			Parts.transform.parent = SetTank.transform.FindChild("Bone_Tank/TurretPoint5");
			Parts.transform.position =SetTank.transform.parent.GetComponent<Tank_Player>().Tank_Turret4.transform.FindChild("TurretPoint").transform.position;


			SetTank.transform.parent.GetComponent<Tank_Player>().Tank_Turret5 =Parts;

		}
		TurretPos(SetTank);

		CommanderPos(SetTank);
		if(IsPlayerTank){
			PlayerTank.GetComponent<Tank_Player>().SetMeterial();
			IsPlayerSetGuns =true;
		}
		
	}
	
	/// <summary>
	/// Re-seats each anchor TurretPointK on turret K-1's TurretPoint, but only when both the anchor
	/// and turret K exist. The ascending order matters: moving TurretPoint2 carries turret 2 and
	/// its own TurretPoint with it, so TurretPoint3, computed afterwards, lands on the updated
	/// spot, and so on up to 5.
	/// </summary>
	public void TurretPos(GameObject SetTank)
	{
		//Position Setting

		if(SetTank.transform.FindChild("Bone_Tank/TurretPoint2") && SetTank.transform.parent.GetComponent<Tank_Player>().Tank_Turret2)
		{
			SetTank.transform.FindChild("Bone_Tank/TurretPoint2").transform.position =SetTank.transform.parent.GetComponent<Tank_Player>().Tank_Turret1.transform.FindChild("TurretPoint").transform.position;
		}

		if(SetTank.transform.FindChild("Bone_Tank/TurretPoint3") && SetTank.transform.parent.GetComponent<Tank_Player>().Tank_Turret3 )
		{
			SetTank.transform.FindChild("Bone_Tank/TurretPoint3").transform.position =SetTank.transform.parent.GetComponent<Tank_Player>().Tank_Turret2.transform.FindChild("TurretPoint").transform.position;
		}
		if(SetTank.transform.FindChild("Bone_Tank/TurretPoint4") && SetTank.transform.parent.GetComponent<Tank_Player>().Tank_Turret4 )
		{
			SetTank.transform.FindChild("Bone_Tank/TurretPoint4").transform.position =SetTank.transform.parent.GetComponent<Tank_Player>().Tank_Turret3.transform.FindChild("TurretPoint").transform.position;
		}

		if(SetTank.transform.FindChild("Bone_Tank/TurretPoint5") && SetTank.transform.parent.GetComponent<Tank_Player>().Tank_Turret5 )
		{
			SetTank.transform.FindChild("Bone_Tank/TurretPoint5").transform.position =SetTank.transform.parent.GetComponent<Tank_Player>().Tank_Turret4.transform.FindChild("TurretPoint").transform.position;
		}
		
	}

	/// <summary>
	/// Commander parts come from CommanderItem, not Equititem, and are parented to Bone_Tank with
	/// no position of their own, since CommanderPos places them. For the player tank, any previous
	/// Effect is destroyed and a new effect is chosen from the commander's entry in the Cd table.
	/// </summary>
	public void SetCommander(int ItemIndex,GameObject SetTank,bool IsPlayerTank)
	{
		if(ItemIndex ==-1)
			return ;
		
		//기존 파츠 삭제
		if(SetTank.transform.parent.GetComponent<Tank_Player>().Tank_Commando!=null)
			DestroyImmediate(SetTank.transform.parent.GetComponent<Tank_Player>().Tank_Commando);
		
		string UnitName= Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.CommanderItem[ItemIndex].name].Item_Resource;
		
		GameObject obj;
		obj = LoadPrefab("Prefabs/Objects/"+UnitName);
		if (obj != null)
		{
			GameObject Parts =(GameObject)Instantiate(obj);
			
			Parts.transform.parent = SetTank.transform.FindChild("Bone_Tank");
			SetTank.transform.parent.GetComponent<Tank_Player>().Tank_Commando =Parts;
		}

		CommanderPos(SetTank);
		if(IsPlayerTank)
		{
			Destroy(PlayerTank.GetComponent<Tank_Player>().Effect);

			PlayerTank.GetComponent<Tank_Player>().SetMeterial();
			GameObject effectObj;
			#region CARROT_EFFECT
			// Effect selection works as follows. StatusType "Carrot" with Status 1, 2, 4 or 6
			// loads Heart01 to Heart04. "Score" with Status 1, 2, 3 or 5 loads the blue, orange,
			// yellow or red score effect. "Super" always loads Ef_guard. Other Status values under
			// the first two types spawn nothing, and any other StatusType sets Effect to null.
			if(Manager_CSV.Instance.CSVParser_Cd_TB._DataMap[Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.CommanderItem[ItemIndex].name].ItemType_Variable1].StatusType== "Carrot"){

				switch(Manager_CSV.Instance.CSVParser_Cd_TB._DataMap[Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.CommanderItem[ItemIndex].name].ItemType_Variable1].Status)
				{
				case 1:
					effectObj = LoadPrefab("Prefabs/Objects/Heart01");
		
					if (effectObj != null)
					{
						PlayerTank.GetComponent<Tank_Player>().Effect =(GameObject)(Instantiate(effectObj));
						// The position is set in world space before parenting, and parenting keeps
						// the world position, so the effect stays at this offset from the tank;
						// the Rotate call turns it half a turn about Y.
						PlayerTank.GetComponent<Tank_Player>().Effect.transform.position = (PlayerTank.transform.position+ new Vector3(-1.35f, 1.84f, -1.252f));
						PlayerTank.GetComponent<Tank_Player>().Effect.transform.Rotate(0,180,0);
						PlayerTank.GetComponent<Tank_Player>().Effect.transform.parent = PlayerTank.transform;
					}

					break;
					
				case 2:
					effectObj = LoadPrefab("Prefabs/Objects/Heart02");
		
					if (effectObj != null)
					{
						PlayerTank.GetComponent<Tank_Player>().Effect =(GameObject)Instantiate(effectObj);
						PlayerTank.GetComponent<Tank_Player>().Effect.transform.position = (PlayerTank.transform.position+ new Vector3(-1.35f, 1.84f, -1.252f));
						PlayerTank.GetComponent<Tank_Player>().Effect.transform.parent = PlayerTank.transform;
						PlayerTank.GetComponent<Tank_Player>().Effect.transform.Rotate(0,180,0);
					}
					break;
					
				case 4:
					effectObj = LoadPrefab("Prefabs/Objects/Heart03");
		
					if (effectObj != null)
					{
						PlayerTank.GetComponent<Tank_Player>().Effect =(GameObject)Instantiate(effectObj);
						PlayerTank.GetComponent<Tank_Player>().Effect.transform.position = (PlayerTank.transform.position+ new Vector3(-1.35f, 1.84f, -1.252f));
						PlayerTank.GetComponent<Tank_Player>().Effect.transform.Rotate(0,180,0);
						PlayerTank.GetComponent<Tank_Player>().Effect.transform.parent = PlayerTank.transform;
					}
					break;

				case 6:
					effectObj = LoadPrefab("Prefabs/Objects/Heart04");
		
					if (effectObj != null)
					{
						PlayerTank.GetComponent<Tank_Player>().Effect =(GameObject)Instantiate(effectObj);
						PlayerTank.GetComponent<Tank_Player>().Effect.transform.position = (PlayerTank.transform.position+ new Vector3(-1.35f, 1.84f, -1.252f));
						PlayerTank.GetComponent<Tank_Player>().Effect.transform.Rotate(0,180,0);
						PlayerTank.GetComponent<Tank_Player>().Effect.transform.parent = PlayerTank.transform;
					}
					break;
				}
			}
			#endregion
			
			#region SCORE_EFFECT
			else if(Manager_CSV.Instance.CSVParser_Cd_TB._DataMap[Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.CommanderItem[ItemIndex].name].ItemType_Variable1].StatusType== "Score"){

				switch(Manager_CSV.Instance.CSVParser_Cd_TB._DataMap[Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.CommanderItem[ItemIndex].name].ItemType_Variable1].Status)
				{
				case 1:
					effectObj = LoadPrefab("Effect/Ef_Score_Blue");
					
					if (effectObj != null)
					{
						PlayerTank.GetComponent<Tank_Player>().Effect =(GameObject)Instantiate(effectObj);
						// Score effects sit at a fixed offset of (3, 5, 1.5) from the tank's
						// position and keep it after parenting.
						PlayerTank.GetComponent<Tank_Player>().Effect.transform.position = (PlayerTank.transform.position+ new Vector3(3f, 5f, 1.5f));
						PlayerTank.GetComponent<Tank_Player>().Effect.transform.parent = PlayerTank.transform;
					}
					
					break;
					
				case 2:
					effectObj = LoadPrefab("Effect/Ef_Score_Orange");
					
					if (effectObj != null)
					{
						PlayerTank.GetComponent<Tank_Player>().Effect =(GameObject)Instantiate(effectObj);
						PlayerTank.GetComponent<Tank_Player>().Effect.transform.position = (PlayerTank.transform.position+ new Vector3(3f, 5f, 1.5f));
						PlayerTank.GetComponent<Tank_Player>().Effect.transform.parent = PlayerTank.transform;
					}
					break;
					
				case 3:
					effectObj = LoadPrefab("Effect/Ef_Score_Yellow");
					
					if (effectObj != null)
					{
						PlayerTank.GetComponent<Tank_Player>().Effect =(GameObject)Instantiate(effectObj);
						PlayerTank.GetComponent<Tank_Player>().Effect.transform.position = (PlayerTank.transform.position+ new Vector3(3f, 5f, 1.5f));
						PlayerTank.GetComponent<Tank_Player>().Effect.transform.parent = PlayerTank.transform;
					}
					break;
					
				case 5:
					effectObj = LoadPrefab("Effect/Ef_Score_Red");
					
					if (effectObj != null)
					{
						PlayerTank.GetComponent<Tank_Player>().Effect =(GameObject)Instantiate(effectObj);
						PlayerTank.GetComponent<Tank_Player>().Effect.transform.position = (PlayerTank.transform.position+ new Vector3(3f, 5f, 1.5f));
						PlayerTank.GetComponent<Tank_Player>().Effect.transform.parent = PlayerTank.transform;
					}
					break;
				}
			}
			#endregion
			#region SUPER_EFFECT
			else if(Manager_CSV.Instance.CSVParser_Cd_TB._DataMap[Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.CommanderItem[ItemIndex].name].ItemType_Variable1].StatusType== "Super"){

				effectObj = LoadPrefab("Effect/Ef_guard");
					
				if (effectObj != null)
				{
					PlayerTank.GetComponent<Tank_Player>().Effect =(GameObject)Instantiate(effectObj);
				   	// Ef_guard is placed 2.5 units above the tank's origin.
				   	PlayerTank.GetComponent<Tank_Player>().Effect.transform.position = (PlayerTank.transform.position+ new Vector3(0f, 2.5f, 0f));
					PlayerTank.GetComponent<Tank_Player>().Effect.transform.parent = PlayerTank.transform;
				}
			}
			#endregion

			else
			{
				PlayerTank.GetComponent<Tank_Player>().Effect=null;
			}
		}
		
	}
	
	/// <summary>
	/// Places the commander on the TurretPoint of the highest turret, checking levels 5 down to 1.
	/// A level is used only if its anchor exists and the current tank's saved index for it is not
	/// -1. With turrets 1 to 3 equipped and 4 and 5 set to -1, the commander sits on turret 3. It
	/// reads NowTankInfo even when called for a garage slot.
	/// </summary>
	public void CommanderPos(GameObject SetTank)
	{
		//Position Setting
		if(SetTank.transform.FindChild("Bone_Tank/TurretPoint5") &&Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret5 !=-1 && SetTank.transform.parent.GetComponent<Tank_Player>().Tank_Commando)
		{
			SetTank.transform.parent.GetComponent<Tank_Player>().Tank_Commando.transform.position =SetTank.transform.parent.GetComponent<Tank_Player>().Tank_Turret5.transform.FindChild("TurretPoint").transform.position;
		}
		else if(SetTank.transform.FindChild("Bone_Tank/TurretPoint4")&&Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret4 !=-1 && SetTank.transform.parent.GetComponent<Tank_Player>().Tank_Commando)
		{
			SetTank.transform.parent.GetComponent<Tank_Player>().Tank_Commando.transform.position =SetTank.transform.parent.GetComponent<Tank_Player>().Tank_Turret4.transform.FindChild("TurretPoint").transform.position;
		}

		else if(SetTank.transform.FindChild("Bone_Tank/TurretPoint3")&&Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret3 !=-1 && SetTank.transform.parent.GetComponent<Tank_Player>().Tank_Commando)
		{
			SetTank.transform.parent.GetComponent<Tank_Player>().Tank_Commando.transform.position =SetTank.transform.parent.GetComponent<Tank_Player>().Tank_Turret3.transform.FindChild("TurretPoint").transform.position;
		}
		else if(SetTank.transform.FindChild("Bone_Tank/TurretPoint2")&&Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret2 !=-1 && SetTank.transform.parent.GetComponent<Tank_Player>().Tank_Commando)
		{
			SetTank.transform.parent.GetComponent<Tank_Player>().Tank_Commando.transform.position =SetTank.transform.parent.GetComponent<Tank_Player>().Tank_Turret2.transform.FindChild("TurretPoint").transform.position;
		}
		else if(Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret1 !=-1&& SetTank.transform.parent.GetComponent<Tank_Player>().Tank_Commando)
		{
			SetTank.transform.parent.GetComponent<Tank_Player>().Tank_Commando.transform.position =SetTank.transform.parent.GetComponent<Tank_Player>().Tank_Turret1.transform.FindChild("TurretPoint").transform.position;
		}
	}

	/// <summary>
	/// Machine guns mount on the fixed bones GunPoint1 to GunPoint3. The old gun 1 is removed with
	/// DestroyImmediate, while guns 2 and 3 use Destroy, which waits for the end of the frame.
	/// Tank_GunN is updated only for the player tank.
	/// </summary>
	public void SetMG1(int ItemIndex,GameObject SetTank,bool IsPlayerTank)
	{
		
		if(ItemIndex ==-1)
			return ;

		//기존 파츠 삭제
		if(SetTank.transform.parent.GetComponent<Tank_Player>().Tank_Gun1!=null)
			DestroyImmediate(SetTank.transform.parent.GetComponent<Tank_Player>().Tank_Gun1);

		string UnitName= Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.Equititem[ItemIndex].name].Item_Resource;
		GameObject obj;
		obj = LoadPrefab("Prefabs/Objects/"+UnitName);
		if (obj == null)
			return ;
		
		GameObject Parts =(GameObject)Instantiate(obj);
		
		Parts.transform.parent = SetTank.transform.FindChild("Bone_Tank/GunPoint1");
		Parts.transform.position =SetTank.transform.FindChild("Bone_Tank/GunPoint1").transform.position;

		//플레이어일때 
		if(IsPlayerTank){
			Instance.PlayerTank.GetComponent<Tank_Player>().Tank_Gun1=Parts;
			PlayerTank.GetComponent<Tank_Player>().SetMeterial();
		}
	
	}

	/// <summary>
	/// GunPoint2 must exist on the body; SetBody calls this only for bodies of tier 2 or higher.
	/// </summary>
	public void SetMG2(int ItemIndex,GameObject SetTank,bool IsPlayerTank)
	{
		if(ItemIndex ==-1)
			return ;
		
		//기존 파츠 삭제
		if(SetTank.transform.parent.GetComponent<Tank_Player>().Tank_Gun2!=null)
			Destroy(SetTank.transform.parent.GetComponent<Tank_Player>().Tank_Gun2);
		
		string UnitName= Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.Equititem[ItemIndex].name].Item_Resource;
		
		GameObject obj;
		obj = LoadPrefab("Prefabs/Objects/"+UnitName);
		if (obj == null)
			return ;
		
		GameObject Parts =(GameObject)Instantiate(obj);
		
		Parts.transform.parent = SetTank.transform.FindChild("Bone_Tank/GunPoint2");
		Parts.transform.position =SetTank.transform.FindChild("Bone_Tank/GunPoint2").transform.position;

		//플레이어일때 
		if(IsPlayerTank){
			Instance.PlayerTank.GetComponent<Tank_Player>().Tank_Gun2=Parts;
			PlayerTank.GetComponent<Tank_Player>().SetMeterial();
		}
	}

	public void SetMG3(int ItemIndex,GameObject SetTank,bool IsPlayerTank)
	{
		if(ItemIndex ==-1)
			return ;
		
		//기존 파츠 삭제
		if(SetTank.transform.parent.GetComponent<Tank_Player>().Tank_Gun3!=null)
			Destroy(SetTank.transform.parent.GetComponent<Tank_Player>().Tank_Gun3);
		
		string UnitName= Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.Equititem[ItemIndex].name].Item_Resource;
		
		GameObject obj;
		obj = LoadPrefab("Prefabs/Objects/"+UnitName);
		if (obj == null)
			return ;
		
		GameObject Parts =(GameObject)Instantiate(obj);
		
		Parts.transform.parent = SetTank.transform.FindChild("Bone_Tank/GunPoint3");
		Parts.transform.position =SetTank.transform.FindChild("Bone_Tank/GunPoint3").transform.position;

		//플레이어일때 
		if(IsPlayerTank){
			Instance.PlayerTank.GetComponent<Tank_Player>().Tank_Gun3=Parts;
			PlayerTank.GetComponent<Tank_Player>().SetMeterial();
		}
	}

	/// <summary>
	/// Flags are found by their LookTarget component under FlagPoint1 to FlagPoint3 rather than
	/// through a Tank_Player field, and the old flag is removed with deferred Destroy. The
	/// FlagPoint bone must exist on the body, otherwise the lookup throws.
	/// </summary>
	public void SetFlag1(int ItemIndex,GameObject SetTank,bool IsPlayerTank)
	{
		
		if(ItemIndex ==-1)
			return ;
		
		//기존 파츠 삭제
		if(SetTank.transform.FindChild("Bone_Tank/FlagPoint1").GetComponentInChildren<LookTarget>())
			Destroy(SetTank.transform.FindChild("Bone_Tank/FlagPoint1").GetComponentInChildren<LookTarget>().gameObject);
		
		string UnitName= Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.Equititem[ItemIndex].name].Item_Resource;
		GameObject obj;
		obj = LoadPrefab("Prefabs/Objects/"+UnitName);
		if (obj == null)
			return ;
		
		GameObject Parts =(GameObject)Instantiate(obj);
		
		Parts.transform.parent = SetTank.transform.FindChild("Bone_Tank/FlagPoint1");
		Parts.transform.position =SetTank.transform.FindChild("Bone_Tank/FlagPoint1").transform.position;
		//플레이어일때 
		if(IsPlayerTank){
			Instance.PlayerTank.GetComponent<Tank_Player>().Tank_Flag1=Parts;
			PlayerTank.GetComponent<Tank_Player>().SetMeterial();
		}
	}
	
	public void SetFlag2(int ItemIndex,GameObject SetTank,bool IsPlayerTank)
	{
		if(ItemIndex ==-1)
			return ;
		
		//기존 파츠 삭제
		if(SetTank.transform.FindChild("Bone_Tank/FlagPoint2").GetComponentInChildren<LookTarget>())
			Destroy(SetTank.transform.FindChild("Bone_Tank/FlagPoint2").GetComponentInChildren<LookTarget>().gameObject);
		
		string UnitName= Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.Equititem[ItemIndex].name].Item_Resource;
		
		GameObject obj;
		obj = LoadPrefab("Prefabs/Objects/"+UnitName);
		if (obj == null)
			return ;
		
		GameObject Parts =(GameObject)Instantiate(obj);
		
		Parts.transform.parent = SetTank.transform.FindChild("Bone_Tank/FlagPoint2");
		Parts.transform.position =SetTank.transform.FindChild("Bone_Tank/FlagPoint2").transform.position;
		//플레이어일때 
		if(IsPlayerTank){
			Instance.PlayerTank.GetComponent<Tank_Player>().Tank_Flag2=Parts;
			PlayerTank.GetComponent<Tank_Player>().SetMeterial();
		}
	}

	public void SetFlag3(int ItemIndex,GameObject SetTank,bool IsPlayerTank)
	{
		if(ItemIndex ==-1)
			return ;
		
		//기존 파츠 삭제
		if(SetTank.transform.FindChild("Bone_Tank/FlagPoint3").GetComponentInChildren<LookTarget>())
			Destroy(SetTank.transform.FindChild("Bone_Tank/FlagPoint3").GetComponentInChildren<LookTarget>().gameObject);
		
		string UnitName= Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.Equititem[ItemIndex].name].Item_Resource;
		
		GameObject obj;
		obj = LoadPrefab("Prefabs/Objects/"+UnitName);
		if (obj == null)
			return ;
		
		GameObject Parts =(GameObject)Instantiate(obj);
		
		Parts.transform.parent = SetTank.transform.FindChild("Bone_Tank/FlagPoint3");
		Parts.transform.position =SetTank.transform.FindChild("Bone_Tank/FlagPoint3").transform.position;
		//플레이어일때 
		if(IsPlayerTank){
			Instance.PlayerTank.GetComponent<Tank_Player>().Tank_Flag3=Parts;
			PlayerTank.GetComponent<Tank_Player>().SetMeterial();
		}
	}

	

	
	//특정인덱스 파츠 탱크 게라지 셋팅
	public GameObject GarageTankSet(int Index)
	{		
		return null;
	}
		
	/// <summary>
	/// Resets the in-game totals before spawning begins; the progress boards are reset separately
	/// by StageReset.
	/// </summary>
	public void Play(){
		IngameEXP=0f;
		IngameScore=0f;
		IngameCoin=0f;
		IngameKill=0f;
		spawninfo.StartGame();
	}
	void OnGUI()
	{
		ShowFPS();
	}
	void ShowFPS()
	{
		
	}


	/// <summary>
	/// Appends the object to the list for its current tag, creating that list on first use. Adding
	/// the same object twice lists it twice.
	/// </summary>
	public void Add(Objects unit) {
		
		string tag = unit.gameObject.tag;
		
		if (ObjectMap.ContainsKey(tag)) {
			ObjectMap[tag].Add(unit);
		} else {
			List<Objects> list = new List<Objects>();
			list.Add(unit);
			ObjectMap.Add(tag, list);
		}
	}
	
	/// <summary>
	/// Looks in the list for the object's tag at the time of the call, so an object whose tag
	/// changed since Add stays in its old list. List.Remove drops only the first occurrence, and an
	/// unknown tag is ignored.
	/// </summary>
	public void Remove(Objects unit) {
		
		string tag = unit.gameObject.tag;
		
		if (ObjectMap.ContainsKey(tag)) {
			ObjectMap[tag].Remove(unit);
		}
	}
	
	/// <summary>
	/// Returns the stored list itself, so changes made through it change ObjectMap; returns null
	/// for a tag that was never added.
	/// </summary>
	public List<Objects> GetList(string tag) {
		
		if (ObjectMap.ContainsKey(tag))
			return ObjectMap[tag];
		else
			return null;
	}
	
	/// <summary>
	/// Values are numbered from 0 in declaration order: FIX1 to FIX5 are 0 to 4, GOLD 5, REDGOLD 6,
	/// HIGHEXPLOSIVE 7, ARMORPIERCING 8, WPESHELL 9, SMOKESHELL 10 and ADS 11. Reordering the
	/// members changes these values.
	/// </summary>
	public enum ITEM_TYPE
	{
		ITEM_TYPE_FIX1=0,
		ITEM_TYPE_FIX2,
		ITEM_TYPE_FIX3,
		ITEM_TYPE_FIX4,
		ITEM_TYPE_FIX5,
		ITEM_TYPE_GOLD,
		ITEM_TYPE_REDGOLD,
		ITEM_TYPE_HIGHEXPLOSIVE,
		ITEM_TYPE_ARMORPIERCING,
		ITEM_TYPE_WPESHELL,
		ITEM_TYPE_SMOKESHELL,
		ITEM_TYPE_ADS,
	}
	
	
	
	
	
	/// <summary>
	/// Takes the pooled item at Item.InstancCount, sets its type from ItemName and its power from
	/// the item table, activates it, moves it to SpawnPosition and then advances the cursor.
	/// Unknown names fall back to GOLD, but the power lookup still needs ItemName in the table. The
	/// cursor is not wrapped here, so it must stay below ItemList.Count.
	/// </summary>
	public void SpawnItemList(string ItemName, Vector3 SpawnPosition)
	{
		switch(ItemName)
		{
		case "Item_Coin501":
		case "Item_Coin502":
		case "Item_Coin503":
			ItemList[Item.InstancCount].GetComponent<Item>().ItemType = ITEM_TYPE.ITEM_TYPE_GOLD;
			break;
		case"Item_Coin504":
		case"Item_Coin505":
			ItemList[Item.InstancCount].GetComponent<Item>().ItemType = ITEM_TYPE.ITEM_TYPE_REDGOLD;
			break;
		case"Item_Repair001":
			ItemList[Item.InstancCount].GetComponent<Item>().ItemType = ITEM_TYPE.ITEM_TYPE_FIX1;
			break;
		case "Item_Repair002":
			ItemList[Item.InstancCount].GetComponent<Item>().ItemType = ITEM_TYPE.ITEM_TYPE_FIX2;
			break;
		case "Item_Repair003":
			ItemList[Item.InstancCount].GetComponent<Item>().ItemType = ITEM_TYPE.ITEM_TYPE_FIX3;
			break;
		case "Item_Repair004":
			ItemList[Item.InstancCount].GetComponent<Item>().ItemType = ITEM_TYPE.ITEM_TYPE_FIX4;
			break;
		case "Item_Repair005":
			ItemList[Item.InstancCount].GetComponent<Item>().ItemType = ITEM_TYPE.ITEM_TYPE_FIX5;
			break;
		case "Item_Shell101":
			ItemList[Item.InstancCount].GetComponent<Item>().ItemType = ITEM_TYPE.ITEM_TYPE_HIGHEXPLOSIVE;
			break;
		case "Item_Shell102":
			ItemList[Item.InstancCount].GetComponent<Item>().ItemType = ITEM_TYPE.ITEM_TYPE_ARMORPIERCING;
			break;
		case "Item_Shell103":
			ItemList[Item.InstancCount].GetComponent<Item>().ItemType = ITEM_TYPE.ITEM_TYPE_SMOKESHELL;
			break;
		case "Item_Shell104":
			ItemList[Item.InstancCount].GetComponent<Item>().ItemType = ITEM_TYPE.ITEM_TYPE_WPESHELL;
			break;
		case "Itme_Ads_00001":
			ItemList[Item.InstancCount].GetComponent<Item>().ItemType = ITEM_TYPE.ITEM_TYPE_ARMORPIERCING;
			break;
		default:
			ItemList[Item.InstancCount].GetComponent<Item>().ItemType = ITEM_TYPE.ITEM_TYPE_GOLD;
			break;
		}
		ItemList[Item.InstancCount].GetComponent<Item>().ItemPower=System.Convert.ToInt32(Manager_CSV.Instance.CSVParser_Item_TB._DataMap[ItemName].ItemType_Variable1);

		ItemList[Item.InstancCount].gameObject.SetActive(true);
		// The post-increment applies after the index is used. With the cursor at 3 and
		// "Item_Coin504", entry 3 becomes a REDGOLD item, is activated and moved to SpawnPosition,
		// and the cursor becomes 4.
		ItemList[Item.InstancCount++].transform.position = SpawnPosition;
	}
	
	
	//옵션 셋팅 사운드
	public void SoundOption()
	{
		// Flips the saved flag and then persists it with SoundSetInt; EffectOption and
		// ShadowOption follow the same flip-then-save order for their own flags.
		if(Manager_PlayerPrefs.Instance.OptionSound)
		{
			Manager_PlayerPrefs.Instance.OptionSound=false;
		}
		else
		{
			Manager_PlayerPrefs.Instance.OptionSound=true;
		}
		Manager_PlayerPrefs.Instance.SoundSetInt();
	}
	
	//옵션 셋팅 이펙트
	public void EffectOption()
	{
		if(Manager_PlayerPrefs.Instance.OptionEffect)
		{
			Manager_PlayerPrefs.Instance.OptionEffect=false;
		}
		else
		{
			Manager_PlayerPrefs.Instance.OptionEffect=true;
		}
		Manager_PlayerPrefs.Instance.EffectSetInt();
	}
	
	//옵션 셋팅 그림자
	public void ShadowOption()
	{
		if(Manager_PlayerPrefs.Instance.OptionShadow)
		{
			Manager_PlayerPrefs.Instance.OptionShadow=false;
		}
		else
		{
			Manager_PlayerPrefs.Instance.OptionShadow=true;
		}
		Manager_PlayerPrefs.Instance.ShadowSetInt();
	}
	
	//xp, score,coin
	#region UI Coin
	
	//VictoryCount 효과
	public void VictoryCount()
	{
		// Stopping by name first means that calling VictoryCount again restarts VictoryCo instead
		// of running two copies at once.
		StopCoroutine("VictoryCo");
		StartCoroutine("VictoryCo");
	}
	
	IEnumerator VictoryCo()
	{
		yield return null;
	}
	#endregion
	
	#region UI_GameBoard
	
	//ResultCount 효과
	public void ResultCount()
	{
		// Started by name so that StopResultCount can cancel it. Calling ResultCount twice without
		// stopping runs two copies that write the same fields.
		StartCoroutine("ResultCo");
	}

	public void StopResultCount()
	{
		StopCoroutine("ResultCo");
	}
	/// <summary>
	/// Waits about one second, then counts each board up over one second, one after another: EXP
	/// from its current progress to GameBoardEXPCount, then coins and kills from 0. Each loop adds
	/// frame time before interpolating, so on the last frame t is at or above 1, and Lerp, which
	/// clamps t, lands exactly on the target.
	/// </summary>
	IEnumerator ResultCo()
	{
		float SecontCount=0f;
		while(SecontCount<1f)
		{
			SecontCount +=Time.deltaTime;
			yield return null;
		}
		
		SecontCount =0f; 
		
		float Firstincome=GameBoardEXPCountProgress;
		bool ShowLevelUpPopup= false;
		
		while(SecontCount<1f)
		{
			SecontCount +=Time.deltaTime;
			// With progress starting at 20 and GameBoardEXPCount at 120, t = 0.5 gives 70. Clamp
			// keeps the value between 0 and the target.
			GameBoardEXPCountProgress =Mathf.Clamp(Mathf.Lerp(Firstincome,GameBoardEXPCount,SecontCount),0,GameBoardEXPCount);
			yield return null;
		}

		SecontCount =0f; 
		while(SecontCount<1f)
		{
			SecontCount +=Time.deltaTime;
			GameBoardCoinCountProgress =Mathf.Clamp(Mathf.Lerp(0,GameBoardCoinCount,SecontCount),0,GameBoardCoinCount);
			yield return null;
		}
		
		
		SecontCount =0f; 
		while(SecontCount<1f)
		{
			SecontCount +=Time.deltaTime;
			GameBoardKillCountProgress =Mathf.Clamp(Mathf.Lerp(0,GameBoardKillCount,SecontCount),0,GameBoardKillCount);
			yield return null;
		}
		
		yield return new WaitForSeconds(1f);
		
		
		
		if(ShowLevelUpPopup)
		{
			Manager_Sound.Instance.ElseEffectStart("So_LevelUp");
			manager_ngui.OpenLevelUpPopup();
		}
	}
	
	public void GameOver()
	{
		// Delegates to the NGUI manager; PlayerDead calls this before clearing the field.
		manager_ngui.GameOver();
	}
	//스테이지 리셋
	public void StageReset()
	{
		// Reactivates and re-sets the player tank, then zeroes the in-game progress boards; the
		// totals themselves are cleared by Play.
		PlayerTank.gameObject.SetActive(true);
		PlayerTank.GetComponent<Tank_Player>().TankSet();
		IngameProgressEXP=0f;
		IngameProgressScore=0f;
		IngameCoinProgress=0f;
		IngameKillProgress=0f;
		

	}
	#endregion
	
	//스테틱 이펙트
	public GameObject StartEffectStatic(string EffectName,Vector3 viewVector3)
	{
		// Spawns an effect from the Effect folder at a world position, with no parent and no
		// EffectControl, and returns null only when the prefab is missing. The caller owns the
		// returned object.
		GameObject obj;
		
		obj = LoadPrefab("Effect/"+EffectName);
		
		if (obj == null)
			return null;
		GameObject Effect =(GameObject)Instantiate(obj);
		Effect.transform.position = viewVector3;
		
		return Effect;
		
	}
	
	//불렛 이펙트
	public ParticleSystem StartEffectBullet(string EffectName,Vector3 DeltaVector,string tag,Transform viewObject =null)
	{
		// Returns null when the prefab or viewObject is missing, and turns any exception into
		// null. The effect starts at viewObject's position, takes the given tag and gets an
		// EffectControl with Speed 40 and SpaceWorld false.
		try
		{
			GameObject obj;
			
			obj = LoadPrefab("Effect/"+EffectName);
			if (obj == null || viewObject == null)
				return null;
			GameObject Effect =(GameObject)Instantiate(obj);
			Effect.tag = tag;
			EffectControl TempControl = Effect.AddComponent<EffectControl>();
			TempControl.Speed = 40f;
			TempControl.SpaceWorld = false;
			Effect.transform.position = viewObject.transform.position;
			
			// The Y component of DeltaVector is negated and the result is used as a world point
			// for LookAt; for example, (1, 2, 3) makes the effect face (1, -2, 3).
			DeltaVector = new Vector3(DeltaVector.x,-DeltaVector.y,DeltaVector.z); 
			Effect.transform.LookAt(DeltaVector);
			// Returns null when the prefab has no ParticleSystem on its root, even though the
			// effect object was created.
			return Effect.GetComponent<ParticleSystem>();
		}
		catch
		{
			return null;
		}
		
	}
	
	//이펙트
	public ParticleSystem StartEffect(string EffectName,Transform viewObject =null)
	{
		// Works like StartEffectBullet, but the effect is not tagged or aimed, and its
		// EffectControl gets a Speed of -3.
		try
		{
			GameObject obj;
			obj = LoadPrefab("Effect/"+EffectName);
			if (obj == null || viewObject ==null)
				return null;
			GameObject Effect =(GameObject)Instantiate(obj);
			EffectControl TempControl = Effect.AddComponent<EffectControl>();
			TempControl.Speed = -3f;
			
			Effect.transform.position = viewObject.transform.position;
			return Effect.GetComponent<ParticleSystem>();
		}
		catch
		{
			
			return null;
		}
		
	}

	
}
