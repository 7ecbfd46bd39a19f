/*
 * Air-drop plane that loads its unit row from the CSV table on wake and restarts the AirDrop
 * flight with full HP each time it is enabled, counting as live only while it is active.
 */
using UnityEngine;

public class Plain_AirDrop : Plain {
	public static int  UnitMinCount	 =0;
	public static int  UnitMaxCount	 =0;
	public static int  UnitnowCount	 =0;
	public static int UnitCount 
	{
		get { return UnitnowCount; }
		set { 
			UnitnowCount = value; 
			if(UnitMaxCount <= UnitnowCount )
				UnitnowCount = UnitMinCount;
		}
	}

	void Awake()
	{
		UnitInfo = CSVTable ("Un_Lu_04_001");
		base.Awake ();
        UnitInfo.IsLive = false;

	}
	void OnEnable()
	{
		StopCoroutine("AirDrop");
        UnitInfo.IsLive = true;
        UnitInfo.HP = UnitInfo.MaxHP;
		StartCoroutine("AirDrop");
	}
	void OnDisable()
	{
		UnitInfo.IsLive = false;
	}
	// Use this for initialization
	void Start () {
		base.Start ();
	}
	
	// Update is called once per frame
	void Update () {
		base.Update ();
	}
}
