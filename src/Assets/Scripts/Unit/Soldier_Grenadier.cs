/*
 * Enemy grenadier that refills HP, marks itself live and starts EnemyNormalpattern on enable,
 * registers with Manager_Instance on start, and plays its Fire animation when a gun reports a
 * shot.
 */
using UnityEngine;

public class Soldier_Grenadier : Soldier {
	#region Count
	public static int UnitMaxCount = 0;
	public static int UnitMinCount = 0;
	public static int UnitnowCount = 0;
	private static readonly int BASELAYER_ANI_UN_HE_01_ATK_002 = Animator.StringToHash("Base Layer.Ani_Un_He_01_Atk_002");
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
		// Only the first gun with AnimFire set is handled per frame; clearing the flag makes one
		// shot fire the trigger once, and any other flagged gun waits for a later frame.
		for (int a = 0; a < guns.Length; a++)
		{
			if (guns[a].AnimFire)
			{
                anim.SetTrigger("Fire");
				guns[a].AnimFire = false;
				break;
			}
		}
	}
}
