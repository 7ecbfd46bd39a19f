/*
 * An obstacle unit that slides toward -z. Within 15 units of z 0 it fades in and makes a one-time
 * drop onto the ground, and crossing z 0 damages the player tank. OnEnable resets the fade, the
 * drop and the live state on each reuse, and OnDisable marks the unit dead. Each frame it also
 * spins its projector and pulses the child renderer's _Shininess between 0 and 0.05.
 */
using UnityEngine;

public class Mine : Unit {

	public static int InstanceNowCount = 0;
	public static int InstanceMinCount = 0;

	public static int InstanceMaxCount = 12;


	/// <summary>
	/// Assigning stores the value but wraps it to InstanceMinCount on reaching InstanceMaxCount;
	/// with the max at 12, setting 12 stores 0.
	/// </summary>
	public static int InstancCount
	{
		set
		{

			InstanceNowCount = value;
			if(InstanceMaxCount <= InstanceNowCount)
			{
				InstanceNowCount = InstanceMinCount;
			}
		}
		get
		{
			return InstanceNowCount;
		}
	}

	public float Damage = 100;
	public float JumpPower = 0.1f;

	public int ItemType = 0;

	private Color TempColor;
	public bool IsJump= false;
	private Renderer Meterials;

	GameObject projecter;

	void OnEnable () {

		JumpPower = 0.1f;
		// Alpha starts at 0 and rises by 0.02 per frame once z drops below 15, so the mine is
		// fully opaque after 50 frames.
		TempColor = new Color{r = 1,g = 1,b = 1,a = 0};
		GetComponent<Renderer> ().material.color = TempColor;
		IsJump = false;

		UnitInfo.IsLive = true;
		UnitInfo.MaxHP = 100000000;
		UnitInfo.HP = 100000000;

		// The projector stays hidden until the mine enters the z < 15 band.
		projecter.SetActive (false);

	}

	void OnDisable()
	{

		UnitInfo.IsLive = false;

	}

	void Awake () {
		Meterials = GetComponentInChildren<Renderer>();
		// A Projector must exist among the children, or reading its gameObject throws.
		projecter = GetComponentInChildren<Projector> ().gameObject;


	}

	void Start(){ 

		// On first activation this runs after OnEnable, so UnitInfo is reassigned after OnEnable's
		// IsLive and HP writes.
		UnitInfo = CSVTable("Un_Ob_01_001");
	}

	void Update () {
		transform.Translate(0,0,-(Speed*Time.deltaTime), Space.World); 



		// The z < 0 check comes first, so a mine that has passed the player is removed rather than
		// still fading in.
		if (transform.position.z < 0) {

			Manager_Instance.Instance.PlayerTank.GetComponent<Unit> ().HaveDamage (100000000000000, UnitInfo.ActiveState);
			
			gameObject.SetActive (false);
			
			Manager_Instance.Instance.StartEffect ("Ef_Hit_001" , transform);

		}
		else if (transform.position.z < 15) {
			projecter.SetActive(true);
			TempColor.a += 0.02f;
			GetComponent<Renderer> ().material.color = TempColor;
			// JumpPower is a per-frame step that starts at 0.1 and shrinks by deltaTime each
			// frame, so the mine rises and then falls. Dropping below y 0 snaps it to 0.5, and
			// IsJump stops any further drops.
			if(IsJump == false)
			{
				transform.Translate (0,JumpPower,0, Space.World); 
				JumpPower -= Time.deltaTime;

				if(transform.position.y < 0)
				{
					Vector3 PositionSet = transform.position;
					PositionSet.y = 0.5f;
					
					transform.position = PositionSet;
					JumpPower = 0;
					IsJump = true;
				}
			}
		}
		
		projecter.transform.Rotate (0,0,1f);
		meterial ();

	}

	void meterial(){

		ActiveMeterial ();
		MeterialPingPoing();

	}

	void ActiveMeterial(){

		
		if (Meterials != null)
		{
			Meterials.GetComponent<Renderer>().material.SetFloat("_Shininess", MeterialPingPongTime);
		}
	}
	/// <summary>
	/// Resets the pulse to its top value of 0.05 and writes it straight to the material.
	/// </summary>
	void EndSetMaterial(){

		MeterialPingPongTime = 0.05f;
		
		if (Meterials != null)
		{
			Meterials.GetComponent<Renderer>().material.SetFloat("_Shininess", MeterialPingPongTime);
		}
	}
	
	/// <summary>
	/// The phase is clamped into [0, 0.05] and flips direction at either end. It then moves by 0.1
	/// per second, so one rise or fall takes 0.5 s.
	/// </summary>
	void MeterialPingPoing(){

		
		MeterialPingPongTime = Mathf.Clamp(MeterialPingPongTime,0,0.05f);
		
		if(MeterialPingPongTime >= 0.05f)
			PingPong = false;
		else if(MeterialPingPongTime <= 0)
			PingPong = true;
		
		if(PingPong) MeterialPingPongTime += Time.deltaTime*0.1f;
		else MeterialPingPongTime -= Time.deltaTime*0.1f;

	}
	

}
