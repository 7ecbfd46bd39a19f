/*
 * Wire is an enemy object that travels toward the player along -z, and the pooled instance counter
 * wraps back to a lower bound. Each frame it moves by Speed, spins its projector child and pulses
 * the renderer's "_Shininess" between 0 and 0.05. If its z drops below 0, it deals a huge hit to
 * the player tank, deactivates itself and plays a hit effect.
 */
using UnityEngine;

public class Wire : Unit 
{
	public static int InstanceMaxCount = 48;
    public static int InstanceNowCount = 36;
    public static int InstanceMinCount = 36;
    /// <summary>
    /// Setting the count to InstanceMaxCount or more wraps it to InstanceMinCount, e.g. setting 48
    /// stores 36, so the index cycles within 36..47.
    /// </summary>
    public static int InstancCount
    {
        get { return InstanceNowCount; }
        set
        {
            InstanceNowCount = value;
            if (InstanceMaxCount <= InstanceNowCount)
            {
                InstanceNowCount = InstanceMinCount;
            }
        }
    }

    public float Damage = 100f;
    public int ItemType;
    private Color TempColor;

    private void OnEnable()
    {
        // On first activation OnEnable runs before Start, so these values go on the UnitInfo that
        // exists before Start reassigns it; on later re-enables they go on the CSV-loaded one.
        UnitInfo.IsLive = true;
        UnitInfo.MaxHP = 100000000f;
        UnitInfo.HP = 100000000f;
    }

    private void OnDisable()
    {
        UnitInfo.IsLive = false;
    }

    private Renderer Meterials;
    private GameObject projecter;
    private void Awake()
    {
        Meterials = GetComponentInChildren<Renderer>();
        projecter = GetComponentInChildren<Projector>().gameObject;
    }
    void Start()
    {
        UnitInfo = CSVTable("Un_Ob_01_004");
        UnitInfo.MoveSpeed = 3;
    }

    // Update is called once per frame
    void Update()
    {
        transform.Translate(0, 0, -(Speed * Time.deltaTime));

        // Crossing z = 0 ends the run: the tank takes 1e14 damage and this object returns to an
        // inactive state.
        if (transform.position.z < 0)
        {
            Manager_Instance.Instance.PlayerTank.GetComponent<Unit>().HaveDamage(100000000000000f, UnitInfo.ActiveState);
            this.gameObject.SetActive(false);
            Manager_Instance.Instance.StartEffect("Ef_Hit_001", transform);
        }
        
            // Rotates one degree about z per frame, so spin speed depends on frame rate.
            projecter.transform.Rotate(0, 0, 1);
       
        meterial();

    }
  
    /// <summary>
    /// Applies the current shininess value first, then advances it for the next frame.
    /// </summary>
    void meterial()
    {
        ActiveMeterial();
        MeterialPingPoing();
    }

    void ActiveMeterial()
    {
        if (Meterials != null)
        {
            Meterials.GetComponent<Renderer>().material.SetFloat("_Shininess", MeterialPingPongTime);
        }
    }

    void EndSetMaterial()
    {
        MeterialPingPongTime = 0.05f;
        if (Meterials != null)
        {
            Meterials.GetComponent<Renderer>().material.SetFloat("_Shininess", MeterialPingPongTime);
        }
    }

    /// <summary>
    /// Clamping then flipping at the bounds makes the value bounce: at 0.1 per second it takes 0.5
    /// s to go from 0 to 0.05 and 0.5 s back.
    /// </summary>
    void MeterialPingPoing()
    {
        MeterialPingPongTime = Mathf.Clamp(MeterialPingPongTime, 0.0f, 0.05f);
        if (MeterialPingPongTime >= 0.05f)
        {
            PingPong = false;
        }
        else if (MeterialPingPongTime <= 0f)
        {
            PingPong = true;
        }

        if (PingPong)
        {
            MeterialPingPongTime += Time.deltaTime * 0.1f;
        }
        else
        {
            MeterialPingPongTime -= Time.deltaTime * 0.1f;
        }

    }
}
