/*
 * Same mine behaviour as Mine2, with stats loaded from its own table key: the mine slides along
 * world -z, and inside z < 15 it shows and spins its projector, fades in and hops once before
 * settling at y = 0.5. Crossing z = 0 hits the player tank with 1e14 damage, deactivates the mine
 * and plays a hit effect. The child renderer's _Shininess pulses between 0 and 0.05 every frame.
 */
using UnityEngine;

public class Mine3 : Unit
{
    public float Damage = 100.0f;
    public int ItemType;
	
	public float JumpPower = 0.1f;
	
	private Color TempColor;
	
	public bool IsJump;
	
	private Renderer Meterials;

	private GameObject projecter;
	
	public static int InstanceMaxCount = 36;
	
	public static int InstanceNowCount = 24;
	
	public static int InstanceMinCount = 24;
	
	/// <summary>
	/// Writing a value at or above InstanceMaxCount stores InstanceMinCount instead, so the count
	/// stays within 24 to 35 (writing 36 stores 24).
	/// </summary>
	public static int InstancCount
	{
		 get{
            return InstanceNowCount;
        }
        set{
            InstanceNowCount = value;
            if(InstanceMaxCount <= InstanceNowCount)
            {
                InstanceNowCount = InstanceMinCount;
            }
		}
	}
	
	/// <summary>
	/// Runs after Awake, so projecter is valid; each reuse starts transparent with the jump not yet
	/// done and HP set to 10000 × 10000.
	/// </summary>
	private void OnEnable()
	{
        JumpPower = 0.1f;
		TempColor = new Color(1.0f, 1.0f, 1.0f, 0.0f);
		GetComponent<Renderer>().material.color = TempColor;
		IsJump = false;
        UnitInfo.IsLive = true;
        UnitInfo.MaxHP = 10000.0f * 10000.0f;
        UnitInfo.HP = 10000.0f * 10000.0f;
		projecter.SetActive(false);
    }
    private void OnDisable()
    {
        UnitInfo.IsLive = false;
    }
    private void Awake()
    {
        Meterials = GetComponentInChildren<Renderer>();
		projecter = GetComponentInChildren<Projector>().gameObject;
	}
	
    // Use this for initialization
    void Start ()
    {
		UnitInfo = CSVTable("Un_Ob_01_003");
	}
	
	// Update is called once per frame
	void Update ()
    {
		transform.Translate (0,0, -(Speed * Time.deltaTime), Space.World);
		
		if(transform.position.z < 0.0f)
		{
            Manager_Instance.Instance.PlayerTank.GetComponent<Unit>().HaveDamage(1e+14f, UnitInfo.ActiveState);
            gameObject.SetActive(false);
            Manager_Instance.Instance.StartEffect("Ef_Hit_001", transform);
        }
		else if(transform.position.z < 15.0f)
		{
			projecter.SetActive(true);
			// Adds 0.02 to alpha per frame, so the mine is fully opaque after 50 frames within
			// range.
			TempColor.a += 0.02f;
			GetComponent<Renderer>().material.color = TempColor;
			
			if(IsJump == false)
			{
				// Rises by JumpPower, which falls by deltaTime per frame; once it goes negative
				// the mine descends, and the y < 0 check ends the hop.
				transform.Translate (0, JumpPower, 0, Space.World);
				JumpPower -= Time.deltaTime;
				
				if(transform.position.y < 0.0f)
				{
					Vector3 tempvec = transform.position;
					tempvec.y = 0.5f;
					transform.position = tempvec;
					JumpPower = 0.0f;
					IsJump = true;
				}
			}
		}
		
		projecter.transform.Rotate (0, 0, 1);
		
       meterial();
    }
	
	    private void meterial()
    {
        ActiveMeterial();
        MeterialPingPoing();
    }

    private void ActiveMeterial()
    {
        if (Meterials != null)
        {
            Meterials.GetComponent<Renderer>().material.SetFloat("_Shininess", MeterialPingPongTime);
        }
    }

    private void EndSetMaterial()
    {
        MeterialPingPongTime = 0.05f;
        if (Meterials != null)
        {
            Meterials.GetComponent<Renderer>().material.SetFloat("_Shininess", MeterialPingPongTime);
        }
    }

    /// <summary>
    /// Value is clamped to 0–0.05 and reversed at each bound; at 0.1 per second a full 0→0.05 sweep
    /// takes half a second.
    /// </summary>
    private void MeterialPingPoing()
    {
        MeterialPingPongTime = Mathf.Clamp(MeterialPingPongTime, 0.0f, 0.05f);
        if (MeterialPingPongTime >= 0.05f)
        {
            PingPong = false;
        }
        else if (MeterialPingPongTime <= 0.0f)
        {
            PingPong = true;
        }

        if (PingPong == true)
        {
            MeterialPingPongTime += Time.deltaTime * 0.1f;
        }
        else
        {
            MeterialPingPongTime -= Time.deltaTime * 0.1f;
        }
    }

}
