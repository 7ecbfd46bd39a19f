/*
 * Drives the cooldown display for a fix button and four item buttons, each made of a main slider,
 * an overlay slider and a countdown label found by child path in Awake. OnEnable calls ItemSet to
 * zero every timer and show all buttons as ready; ItemFixTimeSet and ItemCoolTimeSet then start a
 * button's timers, and Update counts them down each frame. A started button first runs an active
 * phase, in which its overlay fills while its main slider stays full, and then a cooldown phase,
 * in which the main slider fills from empty as the label counts down. The four items share one
 * active-phase timer, and static button references let ItemGetSize enlarge a button that Update
 * shrinks back.
 */
using UnityEngine;

public class UI_ItemCoolTimeProgress : MonoBehaviour
{

	
	/// <summary>
	/// Fix button cooldown: the max is the full length and the current value is the seconds left,
	/// so 1 - current/max is the fill shown on FixSlider.
	/// </summary>
	public float FixCoolTimeMax;
	public float FixCoolTime;
	private UILabel FixCoolTimelabel;
	private UISlider FixSlider;
	/// <summary>
	/// The overlay slider fills from 0 to 1 during the active phase and is hidden otherwise.
	/// </summary>
	private UISlider isFixSlider;
	/// <summary>
	/// While true, Update runs the active phase for the fix button instead of its cooldown.
	/// </summary>
	private bool IsFixActive;
	/// <summary>
	/// Active-phase length and remaining time in seconds, after ItemFixTimeSet scales its input by
	/// 0.001.
	/// </summary>
	public float FixItemActiveTimeMax;
	private float FixItemActiveTime;
	
	public float Item1CoolTimeMax;
	public float Item1CoolTime;
	/// <summary>
	/// Static, so ItemGetSize can reach the buttons without an instance; each Awake overwrites it
	/// with its own child.
	/// </summary>
	private static GameObject Item1 = null;
	private UILabel Item1CoolTimelabel;
	private UISlider Item1Slider;
	private UISlider isItem1Slider;
	private bool IsitemActive1;
	
    public float Item2CoolTimeMax;
    public float Item2CoolTime;
    private static GameObject Item2 = null;
    private UILabel Item2CoolTimelabel;
    private UISlider Item2Slider;
    private UISlider isItem2Slider;
    private bool IsitemActive2;
	
    public float Item3CoolTimeMax;
    public float Item3CoolTime;
    private static GameObject Item3 = null;
    private UILabel Item3CoolTimelabel;
    private UISlider Item3Slider;
    private UISlider isItem3Slider;
    private bool IsitemActive3;
	
    public float Item4CoolTimeMax;
    public float Item4CoolTime;
    private static GameObject Item4 = null;
    private UILabel Item4CoolTimelabel;
    private UISlider Item4Slider;
    private UISlider isItem4Slider;
    private bool IsitemActive4;
	
	/// <summary>
	/// One active-phase timer shared by all four items; every item whose active flag is set
	/// subtracts Time.deltaTime from it in the same frame.
	/// </summary>
	public float ItemActiveTimeMax;
	private float ItemActiveTime;
	
	/// <summary>
	/// Cooldown given to every item when ItemCoolTimeSet is called with IsGrovalCooltime true.
	/// </summary>
	public float ItemGrovalCoolTime = 1.0f;
	private static GameObject FixItem = null;
    
    /// <summary>
    /// Looks up every button part by child path; a missing child makes FindChild return null and
    /// the following call throw. Awake runs before OnEnable, so ItemSet can use these references.
    /// </summary>
    void Awake()
    {
		FixItem = this.transform.FindChild("FixButton").gameObject;
		FixSlider = this.transform.FindChild("FixButton/ActiveSprite").GetComponentInChildren<UISlider>();
		isFixSlider = this.transform.FindChild("FixButton/IsActiveSprite").GetComponentInChildren<UISlider>();
		FixCoolTimelabel = this.transform.FindChild("FixButton/CoolTimeLabel").GetComponentInChildren<UILabel>();
		FixCoolTimeMax = 5;
		
        Item1 = this.transform.FindChild("HighExplosiveButton").gameObject;
		Item1Slider = this.transform.FindChild("HighExplosiveButton/ActiveSprite").GetComponentInChildren<UISlider>();
		isItem1Slider = this.transform.FindChild("HighExplosiveButton/IsActiveSprite").GetComponentInChildren<UISlider>();
		Item1CoolTimelabel = this.transform.FindChild("HighExplosiveButton/CoolTimeLabel").GetComponentInChildren<UILabel>();
		Item1CoolTimeMax = 0;

        Item2 = this.transform.FindChild("ArmorPiercingButton").gameObject;
        Item2Slider = this.transform.FindChild("ArmorPiercingButton/ActiveSprite").GetComponentInChildren<UISlider>();
        isItem2Slider = this.transform.FindChild("ArmorPiercingButton/IsActiveSprite").GetComponentInChildren <UISlider>();
        Item2CoolTimelabel = this.transform.FindChild("ArmorPiercingButton/CoolTimeLabel").GetComponentInChildren<UILabel>();
		Item2CoolTimeMax = 0;
		
        Item3 = this.transform.FindChild("WPEShellButton").gameObject;
        Item3Slider = this.transform.FindChild("WPEShellButton/ActiveSprite").GetComponentInChildren<UISlider>();
        isItem3Slider = this.transform.FindChild("WPEShellButton/IsActiveSprite").GetComponentInChildren<UISlider>();
        Item3CoolTimelabel = this.transform.FindChild("WPEShellButton/CoolTimeLabel").GetComponentInChildren<UILabel>();
		Item3CoolTimeMax = 0;

        Item4 = this.transform.FindChild("SmokeShellButton").gameObject;
        Item4Slider = this.transform.FindChild("SmokeShellButton/ActiveSprite").GetComponentInChildren<UISlider>();
        isItem4Slider = this.transform.FindChild("SmokeShellButton/IsActiveSprite").GetComponentInChildren<UISlider>();
        Item4CoolTimelabel = this.transform.FindChild("SmokeShellButton/CoolTimeLabel").GetComponentInChildren<UILabel>();
		Item4CoolTimeMax = 0;

        // Overlays and labels start hidden, so a button only shows them once a timer is started.
        isFixSlider.gameObject.SetActive(false);
        isItem1Slider.gameObject.SetActive(false);
        isItem2Slider.gameObject.SetActive(false);
        isItem3Slider.gameObject.SetActive(false);
        isItem4Slider.gameObject.SetActive(false);
		
        FixCoolTimelabel.gameObject.SetActive(false);
        Item1CoolTimelabel.gameObject.SetActive(false);
        Item2CoolTimelabel.gameObject.SetActive(false);
        Item3CoolTimelabel.gameObject.SetActive(false);
        Item4CoolTimelabel.gameObject.SetActive(false);
    }
	
	void OnEnable(){
		ItemSet();
	}
	
	/// <summary>
	/// Puts every button in the ready state: all timers at 0 so Update skips every countdown
	/// branch, main sliders full, and overlays and labels hidden.
	/// </summary>
	void ItemSet(){
		FixCoolTimeMax =0;
		FixCoolTime =0;
		FixItemActiveTimeMax=0;
		FixItemActiveTime=0;
		
		Item1CoolTimeMax =0;
        Item1CoolTime =0;
        Item2CoolTimeMax =0;
        Item2CoolTime =0;
        Item3CoolTimeMax =0;
        Item3CoolTime =0;
        Item4CoolTimeMax =0;
        Item4CoolTime =0;
		
		ItemActiveTimeMax = 0;
		ItemActiveTime  = 0;
		
		// A value of 1 means a full slider, the same value the cooldown phase ends on.
		FixSlider.value =1;
		isFixSlider.value =1;
		
		Item1Slider.value =1;
		isItem1Slider.value =1;
		Item2Slider.value =1;
		isItem2Slider.value =1;
		Item3Slider.value =1;
		isItem3Slider.value =1;
		Item4Slider.value =1;
		isItem4Slider.value =1;
		
        FixCoolTimelabel.gameObject.SetActive(false);
        Item1CoolTimelabel.gameObject.SetActive(false);
        Item2CoolTimelabel.gameObject.SetActive(false);
        Item3CoolTimelabel.gameObject.SetActive(false);
        Item4CoolTimelabel.gameObject.SetActive(false);
		
        isFixSlider.gameObject.SetActive(false);
        isItem1Slider.gameObject.SetActive(false);
        isItem2Slider.gameObject.SetActive(false);
        isItem3Slider.gameObject.SetActive(false);
        isItem4Slider.gameObject.SetActive(false);
	}
	
    // 아이템을 주우면 그 버튼이 커졌다가 (Update 에서) 제 크기로 돌아온다
    public static  void ItemGetSize(int ItemIndex)
    {
        // Index 0 is the fix button and 1 to 4 are the items; any other index throws
        // IndexOutOfRangeException.
        GameObject[] Items = { FixItem, Item1, Item2, Item3, Item4 };
        // Update lerps this back toward scale one, closing about deltaTime*5 of the gap per frame,
        // so at 60 frames per second 1.3 becomes about 1.275 after one frame.
        Items[ItemIndex].transform.localScale = Vector3.one * 1.3f;
    }
	
	/// <summary>
	/// Starts the fix button's active phase followed by its cooldown. The cooldown is used as
	/// given, while the active length is multiplied by 0.001; with arguments 5 and 3000 the overlay
	/// fills over 3 seconds, then the main slider refills over 5 seconds.
	/// </summary>
	public void ItemFixTimeSet(float ItemCoolTimeSet,float FixItemActive){
		FixCoolTimeMax = ItemCoolTimeSet;
		FixCoolTime = ItemCoolTimeSet;
		
		FixItemActive*=0.001f;
		FixItemActiveTime = FixItemActive;
		FixItemActiveTimeMax = FixItemActive;
		
        FixCoolTimelabel.gameObject.SetActive(true);
        isFixSlider.gameObject.SetActive(true);
		IsFixActive = true;
	}

	/// <summary>
	/// Starts one item's active phase and cooldown, and shows all four item labels. With
	/// IsGrovalCooltime true, every item first gets ItemGrovalCoolTime as its cooldown and loses
	/// its active phase, then the chosen item is overwritten. ItemCoolTimeSet(2, 10, 4000, true)
	/// gives items 1, 3 and 4 a 1 second cooldown, and gives item 2 4 seconds of active phase
	/// followed by 10 seconds of cooldown.
	/// </summary>
	public void ItemCoolTimeSet(int ItemIndex,float ItemSet,float CoolTime, bool IsGrovalCooltime){
		
        Item1CoolTimelabel.gameObject.SetActive(true);
        Item2CoolTimelabel.gameObject.SetActive(true);
        Item3CoolTimelabel.gameObject.SetActive(true);
        Item4CoolTimelabel.gameObject.SetActive(true);
		
		if(IsGrovalCooltime){
			
			Item1CoolTimeMax = ItemGrovalCoolTime;
			Item2CoolTimeMax = ItemGrovalCoolTime;
			Item3CoolTimeMax = ItemGrovalCoolTime;
			Item4CoolTimeMax = ItemGrovalCoolTime;
			
			Item1CoolTime = ItemGrovalCoolTime;
			Item2CoolTime = ItemGrovalCoolTime;
			Item3CoolTime = ItemGrovalCoolTime;
			Item4CoolTime = ItemGrovalCoolTime;
			
			isItem1Slider.gameObject.SetActive(false);
			isItem2Slider.gameObject.SetActive(false);
			isItem3Slider.gameObject.SetActive(false);
			isItem4Slider.gameObject.SetActive(false);
			IsitemActive1 = false;
			IsitemActive2 = false;
			IsitemActive3 = false;
			IsitemActive4 = false;
		}
		
		// Indices 1 to 4 pick an item; any other value, 0 included, falls to the default case and
		// starts item 1.
		switch (ItemIndex)
		{
		case 1:
			Item1CoolTimeMax = (ItemSet);
			Item1CoolTime = (ItemSet);
			isItem1Slider.gameObject.SetActive(true);
			IsitemActive1 = true;
			break;
		case 2:
			Item2CoolTimeMax = (ItemSet);
            Item2CoolTime = (ItemSet);
            isItem2Slider.gameObject.SetActive(true);
            IsitemActive2 = true;
			break;
		case 3:
			Item3CoolTimeMax = (ItemSet);
            Item3CoolTime = (ItemSet);
            isItem3Slider.gameObject.SetActive(true);
            IsitemActive3 = true;
			break;
		case 4:
			Item4CoolTimeMax = (ItemSet);
            Item4CoolTime = (ItemSet);
            isItem4Slider.gameObject.SetActive(true);
            IsitemActive4 = true;
			break;
		default :
			Item1CoolTimeMax = (ItemSet);
			Item1CoolTime = (ItemSet);
			isItem1Slider.gameObject.SetActive(true);
			IsitemActive1 = true;
			break;
		}
		// The shared active timer is reset for whichever item was chosen, scaled by 0.001 like the
		// fix button's active time.
		ItemActiveTimeMax=CoolTime*0.001f;
		ItemActiveTime= CoolTime*0.001f;
	}

	void Update()
	{
		// Eases every button back from the enlarged scale set by ItemGetSize.
		foreach (GameObject Item in new GameObject[] { FixItem, Item1, Item2, Item3, Item4 })
			Item.transform.localScale = Vector3.Lerp(Item.transform.localScale, Vector3.one, Time.deltaTime * 5f);

		float temp;
		// A button is only processed while its cooldown is above zero, so ItemSet's zeroed timers
		// leave it untouched.
		if(FixCoolTime>0)
		{
			// Cooldown phase: with cooldown 5 and 3 seconds left, the slider shows 1 - 3/5 = 0.4,
			// and the label is hidden once the time reaches zero or below.
			if(!IsFixActive)
			{
			    FixCoolTime -= Time.deltaTime;
			    temp = 1-FixCoolTime/FixCoolTimeMax;
	
			    FixSlider.value = temp;
			    FixCoolTimelabel.text = FixCoolTime.ToString("0.0");
	            if (FixCoolTime <= 0)
	            {
					FixCoolTimelabel.gameObject.SetActive(false);
	            }
			}
			else 
			{
				// Active phase: the main slider is held full while the overlay fills. Once the
				// remaining active time reaches zero or below, temp is 1 or more; the main slider
				// then drops to 0 to begin the cooldown, and the flag clears so later frames take
				// the cooldown branch.
				FixSlider.value =1;
				FixItemActiveTime -= Time.deltaTime;
			    temp = 1-FixItemActiveTime/FixItemActiveTimeMax;
			    isFixSlider.value = temp;
				if(isFixSlider.value>=1)
				{
					FixSlider.value = 0;
					isFixSlider.gameObject.SetActive(false);
					IsFixActive = false;
				}
			    // During the active phase the label shows the active time left rather than the
			    // cooldown.
			    FixCoolTimelabel.text = FixItemActiveTime.ToString("0.0");
			}
		}
		
		// Item 1 to 4 blocks repeat the fix button's logic, except that their active phases read
		// and decrement the shared ItemActiveTime.
		if(Item1CoolTime>0)
		{
			if(!IsitemActive1)
			{
			    Item1CoolTime -= Time.deltaTime;
			    temp = 1-Item1CoolTime/Item1CoolTimeMax;
	
			    Item1Slider.value = temp;
			    Item1CoolTimelabel.text = Item1CoolTime.ToString("0.0");
	            if (Item1CoolTime <= 0)
	            {
					Item1CoolTimelabel.gameObject.SetActive(false);
	            }
        	}
			else
			{
				Item1Slider.value =1;
				// Shared timer: if items 1 and 2 are both active, this timer drops by two
				// deltaTimes per frame.
				ItemActiveTime -= Time.deltaTime;
			    temp = 1-ItemActiveTime/ItemActiveTimeMax;
			    isItem1Slider.value = temp;
				if(isItem1Slider.value>=1)
				{
					Item1Slider.value = 0;
					isItem1Slider.gameObject.SetActive(false);
					IsitemActive1 = false;
				}
			    Item1CoolTimelabel.text = ItemActiveTime.ToString("0.0");				
			}
		}
		if(Item2CoolTime>0)
		{
			if(!IsitemActive2)
			{
			    Item2CoolTime -= Time.deltaTime;
			    temp = 1-Item2CoolTime/Item2CoolTimeMax;
	
			    Item2Slider.value = temp;
			    Item2CoolTimelabel.text = Item2CoolTime.ToString("0.0");
	            if (Item2CoolTime <= 0)
	            {
					Item2CoolTimelabel.gameObject.SetActive(false);
	            }
        	}
			else
			{
				Item2Slider.value =1;
				ItemActiveTime -= Time.deltaTime;
			    temp = 1-ItemActiveTime/ItemActiveTimeMax;
			    isItem2Slider.value = temp;
				if(isItem2Slider.value>=1)
				{
					Item2Slider.value = 0;
					isItem2Slider.gameObject.SetActive(false);
					IsitemActive2 = false;
				}
			    Item2CoolTimelabel.text = ItemActiveTime.ToString("0.0");				
			}
		}
		
			
		if(Item3CoolTime>0)
		{
			if(!IsitemActive3)
			{
			    Item3CoolTime -= Time.deltaTime;
			    temp = 1-Item3CoolTime/Item3CoolTimeMax;
	
			    Item3Slider.value = temp;
			    Item3CoolTimelabel.text = Item3CoolTime.ToString("0.0");
	            if (Item3CoolTime <= 0)
	            {
					Item3CoolTimelabel.gameObject.SetActive(false);
	            }
        	}
			else
			{
				Item3Slider.value =1;
				ItemActiveTime -= Time.deltaTime;
			    temp = 1-ItemActiveTime/ItemActiveTimeMax;
			    isItem3Slider.value = temp;
				if(isItem3Slider.value>=1)
				{
					Item3Slider.value = 0;
					isItem3Slider.gameObject.SetActive(false);
					IsitemActive3 = false;
				}
			    Item3CoolTimelabel.text = ItemActiveTime.ToString("0.0");				
			}
		}
	
		if(Item4CoolTime>0)
		{
			if(!IsitemActive4)
			{
			    Item4CoolTime -= Time.deltaTime;
			    temp = 1-Item4CoolTime/Item4CoolTimeMax;
	
			    Item4Slider.value = temp;
			    Item4CoolTimelabel.text = Item4CoolTime.ToString("0.0");
	            if (Item4CoolTime <= 0)
	            {
					Item4CoolTimelabel.gameObject.SetActive(false);
	            }
        	}
			else
			{
				Item4Slider.value =1;
				ItemActiveTime -= Time.deltaTime;
			    temp = 1-ItemActiveTime/ItemActiveTimeMax;
			    isItem4Slider.value = temp;
				if(isItem4Slider.value>=1)
				{
					Item4Slider.value = 0;
					isItem4Slider.gameObject.SetActive(false);
					IsitemActive4 = false;
				}
			    Item4CoolTimelabel.text = ItemActiveTime.ToString("0.0");				
			}
		}

	}

}
