using UnityEngine;

public class Plain_C47 : Plain {
	public static int InstanceNowCount = 48;
	public static int InstancCount 
	{
		get { return InstanceNowCount; }
		set { 
			InstanceNowCount = value; 
		}
	}
	void OnEnable()
	{
		// Stopped before restarting so each enable runs a single Cargo coroutine.
		StopCoroutine("Cargo");
		Speed = 20;
		UnitInfo.IsLive = true;
		StartCoroutine("Cargo");
	}
	void OnDisable()
	{
		UnitInfo.IsLive = false;
	}

	// Use this for initialization
	void Start () {
		UnitSCVSet ();
	}
	
	// Update is called once per frame
	void Update () {
		base.Update ();
	}
}
