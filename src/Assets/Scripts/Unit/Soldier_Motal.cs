/*
 * Mortar soldier that clears its install flags, refills HP and starts EnemyNormalpattern on each
 * enable, registers with Manager_Instance on start, and steps its animator through install and
 * then idle.
 */
using UnityEngine;

public class Soldier_Motal : Soldier {
	#region Count
	public static int UnitMaxCount = 0;
	public static int UnitMinCount = 0;
	public static int UnitnowCount = 0;
	#endregion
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
		// At most one trigger is set per frame, and none with an empty guns array: Install fires
		// once when Install is first seen, then IsInstallComplate stays set and Idle is triggered
		// each frame.
		for(int i=0; i<guns.Length; ++i)
		{
			if( IsInstallComplate )
			{
				anim.SetTrigger("Idle");
				break;
			}
			else
			{	
				if(Install)
				{
					anim.SetTrigger("Install");
					IsInstallComplate = true;
					break;
				}
			}
		}
	}
}
