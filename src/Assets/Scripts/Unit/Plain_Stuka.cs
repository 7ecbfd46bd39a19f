/*
 * Dive bomber that refills HP, marks itself live and restarts EnemyNormalpattern at speed 20
 * whenever it is enabled; stopping the pattern first keeps one copy running.
 */
using UnityEngine;

public class Plain_Stuka : Plain {
	public static int  UnitMinCount	 =0;
	public static int  UnitMaxCount	 =0;
	public static int  UnitnowCount	 =0;
	/// <summary>
	/// Values at or above UnitMaxCount wrap to UnitMinCount.
	/// </summary>
	public static int UnitCount 
	{
		get { return UnitnowCount; }
		set { 
			UnitnowCount = value; 
			if(UnitMaxCount <= UnitnowCount )
				UnitnowCount = UnitMinCount;
		}
	}

	// Use this for initialization
	void Awake () {
		base.Awake ();
	}

	void OnEnable()
	{
		StopCoroutine("EnemyNormalpattern");
		UnitInfo.HP = UnitInfo.MaxHP;
		UnitInfo.IsLive = true;
		Speed = 20;
		StartCoroutine("EnemyNormalpattern");
	}
	void Start () {
		base.Start ();
	}
	
	// Update is called once per frame
	void Update () {
		base.Update ();
	}
}
