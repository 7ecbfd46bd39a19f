/*
 * Runs the garage carousel of tank slots. Each occupied slot in GarageList is one page 390 units
 * wide, and a horizontal mouse drag of over 100 pixels slides MoveObject by one page. The buy-slot
 * button is kept one page past the last occupied slot. Other scripts ask for buying, dismissing or
 * reselecting a slot by raising static flags that Update consumes once each. SetTank runs on
 * enable and after a dismissal; it rebuilds every slot and recounts pages through SetmaxPage.
 */
using UnityEngine;
using System.Collections;

public class UI_GarageTank : MonoBehaviour {

	private	int	movePageindex;
	/// <summary>
	/// Holds the current page for all instances; OnEnable sets it from NowTank, and SetmaxPage and
	/// the drag bounds keep it within 0..MaxPage-1.
	/// </summary>
	static	public	int	Pageindex = 0;
	public	static	int	MaxPage;
	private	Vector3	FirstPickUpPosition;
	private	Vector3 NowPickUpPosition;
	private	bool	IsMove					= true;
	public GameObject	MoveObject;
	public GameObject[] GarageList;
	public GameObject	BuySlotButton;

	public	static	bool	IsBuySlot;
	public	static	bool	IsDismissSlot;
	public	static	bool	IsSetSelectTank;
	/// <summary>
	/// These flags form a two-frame handshake: setting IsTankposition1 makes the next Update raise
	/// IsTankposition2, and the Update after that resets the first slot's body to zero position and
	/// unit scale.
	/// </summary>
	public static bool 		IsTankposition1;
	public static bool 		IsTankposition2;

	private void OnEnable()
	{
		Pageindex = Manager_PlayerPrefs.Instance.NowTank ;
		movePageindex  = Manager_PlayerPrefs.Instance.NowTank ;
		SetTank();
	}
	
	private void SetTank()
	{
		SetmaxPage();
		
		// Assumes localTank has at least as many entries as GarageList; the name is resolved
		// through Equititem, then the item table, then ItemType_Variable1 as a string key into the
		// body table.
		for (int i = 0; i < GarageList.Length; i++) {
			if (!Manager_PlayerPrefs.Instance.localTank[i].IsAble)
			{
				GarageList[i].transform.FindChild("TankNameLabel").GetComponent<UILabel>().text = "Empty";
			}else
			{
				Manager_Instance.Instance.SetSlot(Manager_PlayerPrefs.Instance.localTank[i].EquitBody, i, GarageList[i]);
				IsTankposition1 = true;
				GarageList[i].transform.FindChild("TankNameLabel").GetComponent<UILabel>().text = 
				Manager_CSV.Instance.CSVParser_Body_TB._DataMap[Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.localTank[i].EquitBody].name].ItemType_Variable1.ToString()].Name_EN;
				for (int k = 0; k < GarageList[i].GetComponentsInChildren<Turret>().Length; k++) {
					GarageList[i].GetComponentsInChildren<Turret>()[k].enabled = false;
				}
			}
		}
		// This works out to x = 390 × (MaxPage − Pageindex): with 2 tanks, page 0 puts the button
		// at 780 and page 1 at 390. Once MaxPage reaches localTankMaxIndex, the button is parked
		// at 999999.
		TweenPosition.Begin(BuySlotButton, 0f, new Vector3(390 + (390 * (MaxPage - Pageindex - 1)),0,0));
		
		if (MaxPage >= Manager_PlayerPrefs.Instance.localTankMaxIndex) 
		{
			TweenPosition.Begin(BuySlotButton, 0f, new Vector3(999999,0,0));
		}
	}
	private void SetSelectTank ()
	{
		Manager_Instance.Instance.SetSlot(Manager_PlayerPrefs.Instance.localTank[Manager_PlayerPrefs.Instance.NowTank].EquitBody, Manager_PlayerPrefs.Instance.NowTank, GarageList[Manager_PlayerPrefs.Instance.NowTank]);
		IsTankposition1 = true;
		GarageList[Manager_PlayerPrefs.Instance.NowTank].transform.FindChild("TankNameLabel").GetComponent<UILabel>().text =
		Manager_CSV.Instance.CSVParser_Body_TB._DataMap[Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.localTank[Manager_PlayerPrefs.Instance.NowTank].EquitBody].name].ItemType_Variable1.ToString()].Name_EN;
	}
	
	private void Update ()
	{
		if (IsBuySlot)
		{
			BuySlot();
			IsBuySlot = false;
		}
		if (IsDismissSlot)
		{
			DismissSlot();
			IsDismissSlot = false;
		}
		// Mouse-down arms a new swipe; MoveDirection is start x minus current x, so dragging left
		// is positive and moves to the next page.
		if (Input.GetMouseButtonDown(0))
		{
			IsMove = false;
			FirstPickUpPosition = Input.mousePosition;
			NowPickUpPosition = Input.mousePosition;
		}else if (Input.GetMouseButton(0))
		{
			NowPickUpPosition = Input.mousePosition;
		}
		float	MoveDirection = FirstPickUpPosition.x - NowPickUpPosition.x;
		if (!IsMove) 
		{
			// Crossing 100 pixels sets IsMove, so one drag moves at most one page; at either end
			// the early return also skips the rest of this Update.
			if (Mathf.Abs(MoveDirection) > 100) 
			{
				IsMove = true;
				if (MoveDirection < 0)
				{
					if ( Pageindex <= 0)
					{
						return;
					}
					Pageindex--;
					MoveBuySlotButton();
				}else if (MoveDirection > 0) 
				{
					if (Pageindex >= MaxPage - 1)
					{
						return;
					}
					Pageindex++;
					MoveBuySlotButton();
				}
				// Page n sits at x = -390n, e.g. page 2 at -780, reached over 0.1 s.
				TweenPosition.Begin(MoveObject, 0.1f, new Vector3(-(390 * Pageindex),0,0));
				
				if (MaxPage >= Manager_PlayerPrefs.Instance.localTankMaxIndex) 
				{
					TweenPosition.Begin(BuySlotButton, 0f, new Vector3(999999,0,0));
				}
			}
		}

		if (IsTankposition2)
		{
			IsTankposition2 = false;
			TweenPosition.Begin(GarageList[0].GetComponentInChildren<Parts_Body>().gameObject, 0f, Vector3.zero);
			GarageList[0].GetComponentInChildren<Parts_Body>().transform.localScale = Vector3.one;
		}else if (IsTankposition1)
		{
			IsTankposition1 = false;
			IsTankposition2 = true;
		}
		if (IsSetSelectTank) {
			SetSelectTank();
			IsSetSelectTank = false;
		}
	}
	/// <summary>
	/// Sine-eased move to Position: deltaTime is a phase that grows by Speed per second and stops
	/// at π/2, so Speed 3 takes about 0.52 s. The cos branch starts slow and speeds up, the sin
	/// branch starts fast and slows, and both snap to Position at the end.
	/// </summary>
	IEnumerator TweenSinMovecoru (GameObject MoveObject, Vector3 Position, float Speed, bool IsFaster) 
	{
		Vector3 StartingPosition = MoveObject.transform.position;
		
		float deltaTime = 0;
		float T = 0;
		while(true)
		{
			deltaTime += Speed * Time.deltaTime;
			if (IsFaster)
			{
				T = Mathf.Cos(deltaTime);
				if (deltaTime >= Mathf.PI / 2)
				{
					MoveObject.transform.position = Position;
					break;
				}
				MoveObject.transform.position = Vector3.Lerp(Position, StartingPosition, T);
			}else
			{
				T = Mathf.Sin (deltaTime);
				if (deltaTime >= (Mathf.PI / 2))
				{
					MoveObject.transform.position = Position;
					break;
				}
				MoveObject.transform.position = Vector3.Lerp(StartingPosition, Position, T);
			}
			yield return null;
		}
	}
	private void BuySlot ()
	{
		// Only the first free slot is claimed; if no slot is free, nothing is added, but the page
		// count and button are still refreshed.
		for (int i = 0; i < GarageList.Length; i++) {
			if (!Manager_PlayerPrefs.Instance.localTank[i].IsAble) 
			{
				GarageList[i].SetActive(true);
				Manager_PlayerPrefs.Instance.NewTankIndex(i);
				IsTankposition1 = true;
				break;
			}
		}
		SetmaxPage();
		TweenPosition.Begin(BuySlotButton, 0f, new Vector3(780,0,0));

		if (MaxPage >= Manager_PlayerPrefs.Instance.localTankMaxIndex) 
		{
			TweenPosition.Begin(BuySlotButton, 0f, new Vector3(999999,0,0));
		}
	}
	
	private void DismissSlot ()
	{
		// Does nothing unless slot 1 is in use.
		if (!Manager_PlayerPrefs.Instance.localTank[1].IsAble)
		{
			return;
		}
		Manager_PlayerPrefs.Instance.DeleteTankIndex(Pageindex);
		// If the dismissed page held the selected tank, the selection steps back one, never below
		// 0. If the selection was 0 and another page was dismissed, the selection is incremented.
		// Either change reapplies the slot tank.
		if (Manager_PlayerPrefs.Instance.NowTank == Pageindex )
		{
			Manager_PlayerPrefs.Instance.NowTank = Mathf.Max(Manager_PlayerPrefs.Instance.NowTank - 1, 0);
			Manager_Instance.Instance.SlotTankSet();
		}else if (Manager_PlayerPrefs.Instance.NowTank == 0) 
		{
			Manager_PlayerPrefs.Instance.NowTank++;
			Manager_Instance.Instance.SlotTankSet();
		}
		SetTank ();
	}
	
	private void SetmaxPage ()
	{
		MaxPage = 0;
		for (int i = 0; i < GarageList.Length; i++) {
			if (Manager_PlayerPrefs.Instance.localTank[i].IsAble) 
			{
				MaxPage++;
			}else
			{
				GarageList[i].SetActive(false);
			}
		}
		
		// Steps back only once: going from 3 tanks to 2 while on page 2 leaves page 1.
		if (Pageindex >= MaxPage)
		{
			Pageindex --;
		}
	}
	
	private void MoveBuySlotButton()
	{
		TweenPosition.Begin(BuySlotButton, 0.1f, new Vector3(390 + (390 * (MaxPage - Pageindex - 1)),0,0));
	}
}
