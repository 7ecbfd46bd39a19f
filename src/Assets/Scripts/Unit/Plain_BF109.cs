/*
 * Fighter whose enable handler refills HP, marks the unit live and restarts EnemyNormalpattern at
 * speed 15; its Awake is empty and does not call base.Awake.
 */
using UnityEngine;

public class Plain_BF109 : Plain {
	public static int  UnitMinCount	 =0;
	public static int  UnitMaxCount	 =0;
	public static int  UnitnowCount	 =0;
	/// <summary>
	/// Assigning UnitMaxCount or more wraps the count back to UnitMinCount.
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

	void Awake()
	{
	}
	void OnEnable()
	{
		StopCoroutine("EnemyNormalpattern");
		UnitInfo.HP = UnitInfo.MaxHP;
		UnitInfo.IsLive = true;
		Speed = 15;
		StartCoroutine("EnemyNormalpattern");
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
