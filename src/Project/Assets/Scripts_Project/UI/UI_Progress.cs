/*
 * Each frame, sets this object's UIProgressBar value from a ratio chosen by the GameObject's name.
 * The player HP bar shows HP over MaxHP of the player tank's unit info. The upgrade bars show the
 * selected equipped item's upgrade level over its allowed range. Every ratio is clamped to 0..1,
 * and objects with any other name are left unchanged.
 */
using UnityEngine;

public class UI_Progress : MonoBehaviour
{
    
	private UI_Sprite uisprite;
	public GameObject ProgressObject;
	
    private void Awake()
    {
        uisprite = GetComponent<UI_Sprite>();
    }

	void Start ()
    {
	}
	
	void Update ()
    {
		// Selection is by exact object name, so a renamed object stops being updated.
		if(gameObject.name == "PlayerHPbarSprite"){
			float hp =Manager_Instance.Instance.PlayerTank.GetComponent<Tank_Player>().UnitInfo.HP
				/Manager_Instance.Instance.PlayerTank.GetComponent<Tank_Player>().UnitInfo.MaxHP;
			GetComponent<UIProgressBar>().value = Mathf.Clamp01(hp);
		}
		else if(gameObject.name == "HPProgress"){
			// An HP upgrade of 3 with a range of 5 gives 0.6; Clamp01 turns 7/5 into 1.
			float hpProgress = (float)Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].HPupgrade/(float)Manager_PlayerPrefs.Instance.AbleHPUpgradeRange;
			GetComponent<UIProgressBar>().value = Mathf.Clamp01(hpProgress);
		}
		else if(gameObject.name == "ArmorProgress"){
			float armorProgress = (float)Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].Armorupgrade/(float)Manager_PlayerPrefs.Instance.AbleArmorUpgradeRange;
			GetComponent<UIProgressBar>().value = Mathf.Clamp01(armorProgress);
		}
		else if(gameObject.name == "DamageProgress"){
			float damageProgress = (float)Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].Damageupgrade/(float)Manager_PlayerPrefs.Instance.AbleDamageUpgradeRange;
			GetComponent<UIProgressBar>().value = Mathf.Clamp01(damageProgress);
		}
		else if(gameObject.name == "RangeProgress"){
			float RangeProgress = (float)Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].Rangeupgrade/(float)Manager_PlayerPrefs.Instance.AbleRangeUpgradeRange;
			GetComponent<UIProgressBar>().value = Mathf.Clamp01(RangeProgress);
		}
		else if(gameObject.name == "RateOfFireProgress"){
			float RateOfFireProgress = (float)Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.SelectItemIndex].RateOfFireupgrade/(float)Manager_PlayerPrefs.Instance.AbleRateOfFireUpgradeRange;
			GetComponent<UIProgressBar>().value = Mathf.Clamp01(RateOfFireProgress);
		}	
	}
	
	void OnEnable(){
		UpdateProgress();
	}
	
	/// <summary>
	/// The body is empty, so enabling sets no bar values; bars are first set by the next Update.
	/// </summary>
	void UpdateProgress(){
	}
}
