/*
 * Anti-tank soldier that clears its install flags and refills HP on each enable, registers with
 * Manager_Instance on start, and maps gun state to animation triggers each frame.
 */
using UnityEngine;

public class Soldire_Panzerfaust : Soldier {
	public static int UnitMaxCount = 0;
	public static int UnitMinCount = 0;
	public static int UnitnowCount = 0;
	#region Count Propperty
	public static int UnitCount {
		get {
			return UnitnowCount;
		}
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
		IsInstall = false;
		IsSetup = false;
		UnitInfo.HP = UnitInfo.MaxHP;
		UnitInfo.IsLive = true;
		StartCoroutine("EnemyNormalpattern");
	}
	
	// Use this for initialization
	void Start () {
		Manager_Instance.Instance.Add(GetComponent<Soldier>());
		base.Start ();
	}
	
	// Update is called once per frame
	void Update () {
		
		base.Update ();
		Anim();
	}
	
	void Anim()
	{
		// Guns are checked in order: a gun with AnimFire set triggers Fire and a gun not ready to
		// fire triggers Idle, each ending the scan, while IsInstall alone adds an Install trigger
		// and moves on to the next gun.
		for(int i=0; i<guns.Length; ++i)
		{
			if (guns[i].AnimFire)
			{
				anim.SetTrigger("Fire");
				guns[i].AnimFire = false;
				break;
			}
			if(!guns[i].bReadyFire)
			{
				anim.SetTrigger("Idle");
				guns[i].AnimFire = false;
				break;
			}
			if (IsInstall)
			{
				anim.SetTrigger("Install");
			}
		}
	}
}
