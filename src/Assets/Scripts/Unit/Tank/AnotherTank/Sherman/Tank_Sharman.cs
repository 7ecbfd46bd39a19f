/*
 * Sets up an allied tank type that registers with Manager_Instance in Start and, on every enable,
 * marks itself alive with full HP and starts the AllyNormalpattern coroutine.
 */
using UnityEngine;

public class Tank_Sharman : Tank 
{
	
	public static int UnitCount
	{
		get{return Tank_Sharman.UnitnowCount;}
		set{
			Tank_Sharman.UnitnowCount = value;
			if(Tank_Sharman.UnitMaxCount <= Tank_Sharman.UnitnowCount)
				Tank_Sharman.UnitnowCount = Tank_Sharman.UnitMinCount;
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
		StartCoroutine("AllyNormalpattern");
	}
	// Use this for initialization
	void Start () {
		// Start runs once, so re-enabling does not add the tank again.
		Manager_Instance.Instance.Add (this.GetComponent<Tank> ());
		base.Start ();
	}
	
	// Update is called once per frame
	void Update () {
		base.Update ();
	}
}
