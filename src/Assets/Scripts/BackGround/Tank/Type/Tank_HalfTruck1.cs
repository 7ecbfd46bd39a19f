/*
 * Sets up one enemy unit kind over Tank from a CSV stats row, starts it not alive, and on each
 * enable revives it at full HP and restarts the "HalrTruckpattern" coroutine; Start registers it
 * with Manager_Instance.
 */
using UnityEngine;

public class Tank_HalfTruck1 : Tank
{
	public static int UnitMinCount = 0;
	public static int UnitMaxCount = 0;
	public static int UnitnowCount = 0;
	
	public static int UnitCount
	{
		get
		{
			return UnitnowCount;
		}
		set
		{
			UnitnowCount = value;
			if(UnitMaxCount <= UnitnowCount)
			{
				UnitnowCount = UnitMinCount;
			}
		}
	}

	private void Awake()
	{
		// UnitInfo is loaded from the CSV row before base.Awake runs, and IsLive is set on the
		// loaded record.
		this.UnitInfo = CSVTable("Un_Pa_03_002");
		base.Awake ();
		this.UnitInfo.IsLive = false;
	}

	private void OnEnable()
	{
		// Stopping first means a re-enable does not leave two copies of the pattern coroutine
		// running.
		StopCoroutine ("HalrTruckpattern");
		this.UnitInfo.IsLive = true;
		this.UnitInfo.HP = this.UnitInfo.MaxHP;
		StartCoroutine ("HalrTruckpattern");
	}

	private void Start()
	{
		Manager_Instance.Instance.Add(GetComponent<Tank>());
		base.Start ();
	}
	
	private void Update()
	{
		base.Update ();
	}
}
