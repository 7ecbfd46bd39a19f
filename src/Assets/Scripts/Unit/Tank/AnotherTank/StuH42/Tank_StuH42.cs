/*
 * Sets up a tank type that registers with Manager_Instance, restarts EnemyNormalpattern at full HP
 * on each enable, and each frame turns gun AnimFire flags into Fire triggers.
 */
using UnityEngine;

public class Tank_StuH42 : Tank {

	public static int UnitCount
	{
		get{return Tank_StuH42.UnitnowCount;}
		set{
			Tank_StuH42.UnitnowCount = value;
			if(Tank_StuH42.UnitMaxCount <= Tank_StuH42.UnitnowCount)
				Tank_StuH42.UnitnowCount = Tank_StuH42.UnitMinCount;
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
		// Stopping first keeps two name-started copies of the pattern from running.
		StopCoroutine ("EnemyNormalpattern");
		this.UnitInfo.IsLive = true;
		this.UnitInfo.HP = UnitInfo.MaxHP;
		StartCoroutine("EnemyNormalpattern");
	}
	// Use this for initialization
	void Start () {
		Manager_Instance.Instance.Add (this.GetComponent<Tank> ());
		base.Start ();
	}
	
	// Update is called once per frame
	void Update () {
		base.Update ();
        Anim();
	}
    void Anim() 
    {
        for (int i = 0; i < guns.Length; i++)
        {
            if (guns[i].AnimFire) 
            {
                anim.SetTrigger("Fire");
                guns[i].AnimFire = false;
                // Handles one flagged gun per frame: with guns 1 and 2 flagged, gun 1 triggers
                // now, gun 2 next frame.
                break;
            }
        }
    }
    void OnTriggerEnter(Collider col) 
    {
    }
}
