/*
 * Holds the game's CSV data tables, with one parser component per table on a single persistent
 * GameObject. The first read of Instance builds that object. Its Awake adds every parser
 * component, has each one load its named table, and then marks the object to survive scene
 * changes. Other code reaches the table data through Instance and the public parser fields.
 */
using UnityEngine;

public class Manager_CSV : MonoBehaviour {

	
	// >> 전체 CSV들에 대한 관리 클래스
	
	
	static Manager_CSV							sInstance;
	
	/// <summary>
	/// Each parser field is filled in Awake with a component added to this same GameObject, and
	/// stays null until Awake has run.
	/// </summary>
	public CSVParser_Body_TB					CSVParser_Body_TB;
	public CSVParser_BossSpawnGrupeE_TB			CSVParser_BossSpawnGrupeE_TB;
	public CSVParser_BossSpawnGrupeN_TB			CSVParser_BossSpawnGrupeN_TB;
	public CSVParser_BossSpawnGrupeH_TB			CSVParser_BossSpawnGrupeH_TB;
	public CSVParser_Cd_TB						CSVParser_Cd_TB;
	public CSVParser_DropRate_TB				CSVParser_DropRate_TB;

	public CSVParser_Flag_TB					CSVParser_Flag_TB;
	public CSVParser_GirlRate_TB				CSVParser_GirlRate_TB;
	public CSVParser_Item_TB					CSVParser_Item_TB;
	public CSVParser_Map_TB						CSVParser_Map_TB;
	public CSVParser_Skill_TB					CSVParser_Skill_TB;
	public CSVParser_Shop_TB					CSVParser_Shop_TB;
	public CSVParser_String_TB					CSVParser_String_TB;
	public CSVParser_Turret_TB					CSVParser_Turret_TB;
	public CSVParser_SpawnGrupeE_TB				CSVParser_SpawnGrupeE_TB;
	public CSVParser_SpawnGrupeN_TB				CSVParser_SpawnGrupeN_TB;
	public CSVParser_SpawnGrupeH_TB				CSVParser_SpawnGrupeH_TB;
	public CSVParser_SpawnPatton				CSVParser_SpawnPatton;
	/// <summary>
	/// Named UnitInfo although its type is CSVParser_UnitSpawn, and Awake loads it with the Unit_TB
	/// table.
	/// </summary>
	public CSVParser_UnitSpawn					CSVParser_UnitInfo;
	public CSVParser_Freegift_TB				CSVParser_Freegift_TB;
	public CSVParser_MGun_TB					CSVParser_MGun_TB;


	
	//>> [property]-------------------------------------
	public static Manager_CSV Instance
	{
		get
		{
			// Lazy creation: nothing exists until the first access, and later accesses reuse the
			// same instance.
			if (sInstance == null)
			{
				// Adding the component to a new active GameObject runs Awake at once, so the first
				// Instance access loads every table before it returns.
				GameObject	go	= new GameObject("_CSVManager");
				sInstance			= go.AddComponent<Manager_CSV>();
			}
			
			return sInstance;
		}
	}

	void OnEnable () { }

	//>> [Unity lifecycle]-------------------------------
	void Awake()
	{
		// Every parser is attached before any table is loaded.
		CSVParser_Body_TB					= gameObject.AddComponent(typeof(CSVParser_Body_TB)) as CSVParser_Body_TB;
		CSVParser_BossSpawnGrupeE_TB		= gameObject.AddComponent(typeof(CSVParser_BossSpawnGrupeE_TB)) as CSVParser_BossSpawnGrupeE_TB;
		CSVParser_BossSpawnGrupeN_TB		= gameObject.AddComponent(typeof(CSVParser_BossSpawnGrupeN_TB)) as CSVParser_BossSpawnGrupeN_TB;
		CSVParser_BossSpawnGrupeH_TB		= gameObject.AddComponent(typeof(CSVParser_BossSpawnGrupeH_TB)) as CSVParser_BossSpawnGrupeH_TB;
		CSVParser_Cd_TB						= gameObject.AddComponent(typeof(CSVParser_Cd_TB)) as CSVParser_Cd_TB;
		CSVParser_DropRate_TB				= gameObject.AddComponent(typeof(CSVParser_DropRate_TB)) as CSVParser_DropRate_TB;

		CSVParser_Flag_TB					= gameObject.AddComponent(typeof(CSVParser_Flag_TB)) as CSVParser_Flag_TB;
		CSVParser_GirlRate_TB				= gameObject.AddComponent(typeof(CSVParser_GirlRate_TB)) as CSVParser_GirlRate_TB;
		CSVParser_Item_TB					= gameObject.AddComponent(typeof(CSVParser_Item_TB)) as CSVParser_Item_TB;
		CSVParser_Map_TB					= gameObject.AddComponent(typeof(CSVParser_Map_TB)) as CSVParser_Map_TB;
		CSVParser_Skill_TB					= gameObject.AddComponent(typeof(CSVParser_Skill_TB)) as CSVParser_Skill_TB;
		CSVParser_Shop_TB					= gameObject.AddComponent(typeof(CSVParser_Shop_TB)) as CSVParser_Shop_TB;
		CSVParser_String_TB					= gameObject.AddComponent(typeof(CSVParser_String_TB)) as CSVParser_String_TB;
		CSVParser_SpawnGrupeE_TB			= gameObject.AddComponent(typeof(CSVParser_SpawnGrupeE_TB)) as CSVParser_SpawnGrupeE_TB;
		CSVParser_SpawnGrupeN_TB			= gameObject.AddComponent(typeof(CSVParser_SpawnGrupeN_TB)) as CSVParser_SpawnGrupeN_TB;
		CSVParser_SpawnGrupeH_TB			= gameObject.AddComponent(typeof(CSVParser_SpawnGrupeH_TB)) as CSVParser_SpawnGrupeH_TB;
		CSVParser_SpawnPatton				= gameObject.AddComponent(typeof(CSVParser_SpawnPatton)) as CSVParser_SpawnPatton;
		CSVParser_UnitInfo					= gameObject.AddComponent(typeof(CSVParser_UnitSpawn)) as CSVParser_UnitSpawn;
		CSVParser_Turret_TB					= gameObject.AddComponent(typeof(CSVParser_Turret_TB)) as CSVParser_Turret_TB;
		CSVParser_Freegift_TB				= gameObject.AddComponent(typeof(CSVParser_Freegift_TB)) as CSVParser_Freegift_TB;
		CSVParser_MGun_TB					= gameObject.AddComponent(typeof(CSVParser_MGun_TB)) as CSVParser_MGun_TB;

		// Tables load one after another in this order. Each string names the table that the
		// parser's LoadFile reads, and an exception here stops the remaining loads.
		CSVParser_Body_TB.LoadFile("Body_TB");
		CSVParser_BossSpawnGrupeE_TB.LoadFile("BossSpawnGroupE_TB");
		CSVParser_BossSpawnGrupeN_TB.LoadFile("BossSpawnGroupN_TB");
		CSVParser_BossSpawnGrupeH_TB.LoadFile("BossSpawnGroupH_TB");
		CSVParser_Cd_TB.LoadFile("Cd_TB");
		CSVParser_DropRate_TB.LoadFile("DropRate_TB");

		CSVParser_Flag_TB.LoadFile("Flag_TB");
		CSVParser_GirlRate_TB.LoadFile("GirlRate_TB");
		CSVParser_Item_TB.LoadFile("Item_TB");
		CSVParser_Map_TB.LoadFile("Map_TB");
		CSVParser_Skill_TB.LoadFile("Skill_TB");
		CSVParser_Shop_TB.LoadFile("Shop_TB");
		CSVParser_String_TB.LoadFile("String_TB");
		CSVParser_SpawnGrupeE_TB.LoadFile("SpawnGroupE_TB");
		CSVParser_SpawnGrupeN_TB.LoadFile("SpawnGroupN_TB");
		CSVParser_SpawnGrupeH_TB.LoadFile("SpawnGroupH_TB");
		CSVParser_SpawnPatton.LoadFile("SpawnPatton_TB");
		CSVParser_UnitInfo.LoadFile("Unit_TB");
		CSVParser_Turret_TB.LoadFile("Turret_TB");
		CSVParser_Freegift_TB.LoadFile("Freegift_TB");
		CSVParser_MGun_TB.LoadFile("MGun_TB");

		
		// Keeps this object, and with it every parser and its loaded data, alive across scene
		// loads. It is reached only if all the loads above returned without throwing.
		DontDestroyOnLoad(gameObject);
	}
}
