/*
 * Boss tank that starts EnemyBosspattern with full HP whenever it is enabled and registers as a
 * Tank with Manager_Instance on start.
 */
using UnityEngine;

public class Tank_A7V : Tank {
	#region Count
	public static int UnitMaxCount	 =0;
	public static int UnitMinCount	 =0;
	public static int UnitnowCount	 =0;
	#endregion
	#region Count Propperty
	public static int UnitCount 
	{
		get { return UnitnowCount; }
		set { 
			UnitnowCount = value; 
			if(UnitMaxCount <= UnitnowCount )
				UnitnowCount = UnitMinCount;
		}
	}
	#endregion
	void Awake()
	{
		base.Awake ();
		UnitInfo.IsLive = false;
	}

	void OnEnable()
	{
		UnitInfo.IsLive = true;
		UnitInfo.HP = UnitInfo.MaxHP;
		StartCoroutine("EnemyBosspattern");
		// This OnEnable hides the base one, so this explicit call is what hides the damage fire
		// effects again on re-enable.
		base.OnEnable ();
	}
	// Use this for initialization
	void Start () {
		Manager_Instance.Instance.Add(GetComponent<Tank>());
		base.Start ();
	}
	
	// Update is called once per frame
	void Update () {
		base.Update ();
	}
}
