/*
 * Shows up to three stacked warning messages, each drawn twice as a front and a back label with
 * the same text. Setting WarningNumber raises a shared flag, and Update then looks the number up
 * in the CSV string table. If slot 1 has expired, the message goes straight into it; otherwise
 * LabelCo animates the labels and then pushes texts and timers down one slot. Update also counts
 * each slot's timer down and blanks that slot when it reaches zero.
 */
using UnityEngine;
using System.Collections;

public class UI_LabelPopup : MonoBehaviour {
	
	/// <summary>
	/// Each slot pairs a front label with a back label. WarningTime is the seconds left before
	/// Update blanks both labels, and OriginalLabelPos is where LabelCo puts the front label back.
	/// </summary>
	public UILabel WarningLabel1;
	public UILabel WarningBackLabel1;
	private float WarningTime1;
	private Vector3 OriginalLabelPos1;
	
	public UILabel WarningLabel2;
	public UILabel WarningBackLabel2;
	private float WarningTime2;
	private Vector3 OriginalLabelPos2;
	
	public UILabel WarningLabel3;
	public UILabel WarningBackLabel3;
	private float WarningTime3;
	private Vector3 OriginalLabelPos3;
	
   private float LabelTime = 3f;
	
	private static int mWarningNumber = 0;
	/// <summary>
	/// Setting this, even to the same value, raises IsWarning, but the message is only read on the
	/// next Update, so only the last value set within one frame is shown.
	/// </summary>
	public static int WarningNumber
	{
	  	set
		{
			mWarningNumber = value;
			IsWarning = true;
		}
		get
		{
			return mWarningNumber;
		}
	}
	
	/// <summary>
	/// This flag is static and shared by every instance, and the first instance whose Update runs
	/// clears it.
	/// </summary>
	private static bool IsWarning = false;
	
	void Awake()
	{
		WarningLabel1 = transform.FindChild("WarningLabel1").GetComponent<UILabel>();
		WarningBackLabel1 = transform.FindChild("WarningBackLabel1").GetComponent<UILabel>();
		OriginalLabelPos1 = WarningLabel1.transform.position;
		
		WarningLabel2 = transform.FindChild("WarningLabel2").GetComponent<UILabel>();
		WarningBackLabel2 = transform.FindChild("WarningBackLabel2").GetComponent<UILabel>();
		OriginalLabelPos2 = WarningLabel2.transform.position;
		
		WarningLabel3 = transform.FindChild("WarningLabel3").GetComponent<UILabel>();
		WarningBackLabel3 = transform.FindChild("WarningBackLabel3").GetComponent<UILabel>();
		OriginalLabelPos3 = WarningLabel3.transform.position;
		
	}
	
	void OnEnable () 
	{
	}
	
	// Use this for initialization
	void Start () 
	{
	}
	
	void Update()
	{
		if( IsWarning )
		{
			StartWarning();
			IsWarning = false;
		}
		// Once a slot's time is at or below zero its labels are blanked every frame, so such a
		// slot counts as free.
		if( WarningTime1 > 0 )
		{
			WarningTime1 -= Time.deltaTime;
		}
		else
		{
			WarningLabel1.text = string.Empty;
		    WarningBackLabel1.text = string.Empty;
		}
		
		if( WarningTime2 > 0 )
		{
			WarningTime2 -= Time.deltaTime;
		}
		else
		{
			WarningLabel2.text = string.Empty;
		    WarningBackLabel2.text = string.Empty;
		}
		
		if( WarningTime3 > 0 )
		{
			WarningTime3 -= Time.deltaTime;
		}
		else
		{
			WarningLabel3.text = string.Empty;
		    WarningBackLabel3.text = string.Empty;
		}
	}
	
	private void StartWarning()
	{
		// This cancels any shift animation still running before choosing where the new message
		// goes, and a cancelled run never does its text and timer shift.
		StopCoroutine("LabelCo");
		if( WarningTime1 <= 0 )
		{
			WarningLabel1.text = Manager_CSV.Instance.CSVParser_String_TB._DataMap[WarningNumber.ToString()].Name_EN;
			WarningBackLabel1.text = Manager_CSV.Instance.CSVParser_String_TB._DataMap[WarningNumber.ToString()].Name_EN;
		    WarningTime1 = LabelTime;
		}
		else
		{
			StartCoroutine("LabelCo");
		}
		
	}
	/// <summary>
	/// For about 0.125 seconds, slots 1 and 2 rise by 500·deltaTime/Screen.height world units per
	/// frame, which is roughly 0.0083 per frame at 60 fps on a 1000-pixel-high screen. Meanwhile
	/// slot 3 loses alpha at 6 per second, ending near 0.25.
	/// </summary>
	private IEnumerator LabelCo()
	{
		float moveTime = 0.125f;
		float Alpha = 1f;
		while( true )
		{	
			WarningLabel1.transform.Translate( 0, (500f * Time.deltaTime)/Screen.height, 0 );
			WarningBackLabel1.transform.Translate( 0, (500f * Time.deltaTime)/Screen.height, 0 );
			WarningLabel2.transform.Translate( 0, (500f * Time.deltaTime)/Screen.height, 0 );
			WarningBackLabel2.transform.Translate( 0, (500f * Time.deltaTime)/Screen.height, 0 );
			Alpha -= 6 * Time.deltaTime;
			WarningLabel3.alpha = Alpha;
			WarningBackLabel3.alpha = Alpha;
			yield return null;
			moveTime -= Time.deltaTime;
			if( moveTime < 0 ) break;
		}
			WarningLabel1.transform.position = OriginalLabelPos1;
			WarningBackLabel1.transform.position = OriginalLabelPos1 + new Vector3( 0.01f, -0.01f, 0 ); 
			
			WarningLabel2.transform.position = OriginalLabelPos2;
			WarningBackLabel2.transform.position = OriginalLabelPos2 + new Vector3( 0.01f, -0.01f, 0 ); 
		
		    WarningLabel3.transform.position = OriginalLabelPos3;
			WarningBackLabel3.transform.position = OriginalLabelPos3 + new Vector3( 0.01f, -0.01f, 0 ); 
			
			WarningLabel3.alpha = 1;
			WarningBackLabel3.alpha = 1;
			// Slot 3 must take slot 2's text before slot 2 takes slot 1's, or one text would be
			// copied twice; slot 3's old text is dropped.
			WarningLabel3.text = WarningLabel2.text;
			WarningBackLabel3.text = WarningLabel2.text;
			
			WarningLabel2.text = WarningLabel1.text;
			WarningBackLabel2.text = WarningLabel1.text;
		
		    WarningLabel1.text = Manager_CSV.Instance.CSVParser_String_TB._DataMap[WarningNumber.ToString()].Name_EN;
			WarningBackLabel1.text = Manager_CSV.Instance.CSVParser_String_TB._DataMap[WarningNumber.ToString()].Name_EN;
			
			WarningTime3 = WarningTime2;
			WarningTime2 = WarningTime1;
			WarningTime1 = LabelTime;
		
	}
	
	/// <summary>
	/// Does the same reset and shift as the end of LabelCo, but at once, without the rise and fade.
	/// </summary>
	void FinaText()
	{
			WarningLabel1.transform.position = OriginalLabelPos1;
			WarningBackLabel1.transform.position = OriginalLabelPos1 + new Vector3( 0.01f, -0.01f, 0 ); 
			
			WarningLabel2.transform.position = OriginalLabelPos2;
			WarningBackLabel2.transform.position = OriginalLabelPos2 + new Vector3( 0.01f, -0.01f, 0 ); 
		
		    WarningLabel3.transform.position = OriginalLabelPos3;
			WarningBackLabel3.transform.position = OriginalLabelPos3 + new Vector3( 0.01f, -0.01f, 0 ); 
			
			WarningLabel3.alpha = 1;
			WarningBackLabel3.alpha = 1;
			WarningLabel3.text = WarningLabel2.text;
			WarningBackLabel3.text = WarningLabel2.text;
			
			WarningLabel2.text = WarningLabel1.text;
			WarningBackLabel2.text = WarningLabel1.text;
		
		    WarningLabel1.text = Manager_CSV.Instance.CSVParser_String_TB._DataMap[WarningNumber.ToString()].Name_EN;
			WarningBackLabel1.text = Manager_CSV.Instance.CSVParser_String_TB._DataMap[WarningNumber.ToString()].Name_EN;
			
			WarningTime3 = WarningTime2;
			WarningTime2 = WarningTime1;
			WarningTime1 = LabelTime;
	}
}
