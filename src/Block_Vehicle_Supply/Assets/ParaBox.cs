/*
 * Drives a pooled supply box that drops to the ground and then slides toward -z until it leaves
 * play. OnEnable starts the ParaDrop coroutine, which falls at DropSpeed until y reaches 0, sets y
 * to 0.5, then moves at MoveSpeed until z is below -10 and deactivates the object. Update pulses
 * the child renderer's _Shininess between 0 and 0.05, and OnDisable leaves it at 0.05.
 */
using UnityEngine;
using System.Collections;

public class ParaBox : Objects
{
    private Renderer Meterials;
    public static int InstanceNowCount = 0;
    public static int InstanceMaxCount = 4;
    /// <summary>
    /// Wraps to zero when it reaches InstanceMaxCount, so values cycle 0 to 3 (writing 4 stores 0).
    /// </summary>
    public static int InstancCount
    {
        get
        {
            return InstanceNowCount;
        }
        set
        {
            InstanceNowCount = value;
            if (InstanceMaxCount <= InstanceNowCount)
            {
                InstanceNowCount = 0;
            }
        }
    }

    private float DropSpeed = 5.0f;
    private float MoveSpeed = 5.0f;
    public string DropTableString;

    private float MeterialPingPongTime;
    private bool PingPong = true;

    private void Awake()
    {
        Meterials = GetComponentInChildren<Renderer>();
    }

    // Use this for initialization
    void Start()
    {

    }

    void OnEnable()
    {
        // Deactivation stops the object's coroutines in Unity, so each enable begins a fresh drop
        // from the current position.
        StartCoroutine("ParaDrop");
    }

    void OnDisable()
    {
        EndSetMaterial();
    }



    // Update is called once per frame
    void Update()
    {
        meterial();
    }

    IEnumerator ParaDrop()
    {
        // A do-while makes at least one downward step even if the box is enabled at or below y =
        // 0.
        do
        {
            transform.Translate(0, -(DropSpeed * Time.deltaTime), 0, Space.World);

            yield return null;
        }
        while (transform.position.y > 0);

        transform.position = new Vector3(transform.position.x, 0.5f, transform.position.z);
        while (transform.position.z >= -10)
        {
            transform.Translate(0, 0, -(MoveSpeed * Time.deltaTime), Space.World);
            yield return null;
        }

        gameObject.SetActive(false);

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
    /// Clamps to 0–0.05, flips direction at each bound and steps 0.1 per second, giving a 0.5 s
    /// sweep each way.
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
