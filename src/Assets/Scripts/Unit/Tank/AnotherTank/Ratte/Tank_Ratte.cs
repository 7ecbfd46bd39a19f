/*
 * Sets up a tank type that registers with Manager_Instance on Start and, on each enable, revives
 * at full HP before starting EnemyHeavyBosspattern.
 */
using UnityEngine;

public class Tank_Ratte : Tank
{

	public static int UnitCount
	{
		get{return Tank_Ratte.UnitnowCount;}
		set{
			Tank_Ratte.UnitnowCount = value;
			// Wraps at the cap: with UnitMaxCount 3 and UnitMinCount 0, setting 3 stores 0.
			if(Tank_Ratte.UnitMaxCount <= Tank_Ratte.UnitnowCount)
				Tank_Ratte.UnitnowCount = Tank_Ratte.UnitMinCount;
		}
	}
	public static int UnitMinCount;
	public static int UnitnowCount;
	public static int UnitMaxCount = 0;

	void Awake(){
		base.Awake ();
		this.UnitInfo.IsLive = false;
	}
	void OnEnable(){
		this.UnitInfo.IsLive = true;
		this.UnitInfo.HP = UnitInfo.MaxHP;
		StartCoroutine("EnemyHeavyBosspattern");
		base.OnEnable ();
	}
	// Use this for initialization
	void Start () {
		Manager_Instance.Instance.Add (this.GetComponent<Tank> ());
		base.Start ();
	}
	
	// Update is called once per frame
	void Update () {
		base.Update ();
	}
}
