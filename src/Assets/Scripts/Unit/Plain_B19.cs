/*
 * Bomber that reloads its unit data and guns on wake and on every enable, but flies only when Init
 * restarts the Bummer run at speed 20.
 */
using UnityEngine;
using System.Collections;

public class Plain_B19 : Plain {


	public float firePerSec = 0;
	public bool IsSetFirePerSec = false;

	void OnEnable()
	{
		UnitInstanceName = "Un_Aid_0002";
		UnitSCVSet ();
		SetGuns ();
	}

	public void Init () {
		StopCoroutine("Bummer");
		UnitInfo.IsLive = true;
		Speed = 20;
		StartCoroutine("Bummer");
	}
	void OnDisable()
	{
		UnitInfo.IsLive = false;
	}

	void Awake()
	{
		UnitInstanceName = "Un_Aid_0002";
		UnitSCVSet ();
		SetGuns ();
	}

	// Update is called once per frame
	void Update () 
	{
		base.Update();
		// Each frame this flag is set starts another initFirePerSet, which copies firePerSec to
		// every gun entry one frame later.
		if(IsSetFirePerSec)
			StartCoroutine ("initFirePerSet");
	}
	IEnumerator initFirePerSet()
	{
		yield return null;
		for (int i = 0; i < gun.Length; i++)
		{
			gun[i].firePerSec = firePerSec;
			gun[i].SetFireInvaliTime();
		}
	}
}
