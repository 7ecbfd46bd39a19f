/*
 * Ally soldier whose HP is set to a huge value on enable and again every frame, and whose death is
 * driven by the public isDeadCheck flag rather than by HP in this class. Anim turns that flag into
 * a single death sequence, and IsAirDrop chooses between Airdroppattern and AllyGirlpattern.
 */
using UnityEngine;
using System.Collections;

public class Soldier_Girl : Soldier {

	#region Count
	public static int UnitMaxCount = 0;
	public static int UnitMinCount = 0;
	public static int UnitnowCount = 0;
	#endregion
	#region Count Propperty
	public static int UnitCount 
	{
		get { return UnitnowCount; }
		set
		{ 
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
		// This is cleared so a pooled soldier that already died can run the death sequence again.
		isDeading = false;
		UnitInfo.HP = 10000000000000000000.0f;
		UnitInfo.IsLive = true;
		if(IsAirDrop){
			StartCoroutine("Airdroppattern");
		}
		else
		{
			StartCoroutine("AllyGirlpattern");
		}
	}
	
	// Use this for initialization
	void Start () {
		Manager_Instance.Instance.Add(GetComponent<Soldier>());
		base.Start ();
	}
	
	// Update is called once per frame
	void Update () {
		UnitInfo.HP = 10000000000000.0f;
		base.Update ();
		Anim();
	}

	public bool isDeadCheck = false;
	public bool isDeading = false;
	void Anim()
	{
		if(isDeadCheck && !isDeading)
		{
			Manager_Sound.Instance.ElseEffectStart(UnitInfo.Sound_Dead1);
			anim.SetTrigger("dead");
			// Her death also deals a huge hit to the player's tank.
			Manager_Instance.Instance.PlayerTank.GetComponent<Unit>().HaveDamage(10000000000000000.0f);
			isDeadCheck = false;
			isDeading = true;
			StopCoroutine("AllyGirlpattern");
			StartCoroutine("Dead");
			
		}
		
	}
	IEnumerator Dead()
	{
		yield return new WaitForSeconds(1.0f);
		gameObject.SetActive(false);
	}
}
