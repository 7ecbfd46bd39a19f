/*
 * Base tank that shows damage fire effects: the three Fire objects are hidden on wake and enable,
 * and they light up as HP falls below 75, 50 and 25 percent of MaxHP.
 */
using UnityEngine;

public class Tank : Unit {
	public GameObject Tank_Body;
	public GameObject Tank_Commando;
	
	public GameObject Tank_Turret1;
	public GameObject Tank_Turret2;
	public GameObject Tank_Turret3;
	public GameObject Tank_Turret4;
	public GameObject Tank_Turret5;
	
	public GameObject Tank_Gun1;
	public GameObject Tank_Gun2;
	public GameObject Tank_Gun3;
	
	public GameObject Tank_Flag1;
	public GameObject Tank_Flag2;
	public GameObject Tank_Flag3;
	public GameObject[] Fire = new GameObject[3];
	


	public void Awake()
	{
		for(int i = 0; i < Fire.Length; ++i)
		{
			if(Fire[i] != null)
				Fire[i].SetActive(false);
		}
		
		base.Awake ();
	}
	protected void OnEnable()
	{
		for(int i = 0; i < Fire.Length; ++i)
		{
			if(Fire[i] != null)
				Fire[i].SetActive(false);
		}

	}



	public void UseItem(long Index)
	{
	}


	protected void Update()
	{
		// The thresholds are checked separately, so lower HP lights every effect above it; for
		// example, MaxHP 200 and HP 90 lights Fire[0] and Fire[1]. Nothing here turns them off
		// again; only OnEnable does.
		if(UnitInfo.HP < UnitInfo.MaxHP * 0.75)
		{
			if(Fire[0]!= null)
				Fire[0].SetActive(true);
		}
		if(UnitInfo.HP < UnitInfo.MaxHP * 0.50)
		{
			if(Fire[1]!= null)
				Fire[1].SetActive(true);
		}
		if(UnitInfo.HP < UnitInfo.MaxHP * 0.25)
		{
			if(Fire[2]!= null)
				Fire[2].SetActive(true);
		}
		base.Update ();
	}
}
