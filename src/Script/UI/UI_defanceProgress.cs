/*
 * Each frame sets this object's UIProgressBar to the player tank's NowDefance over its Defance,
 * clamped to 0..1, so 30 of 120 shows 0.25.
 */
using UnityEngine;

public class UI_defanceProgress : MonoBehaviour {

	UI_Sprite uisprite;
	public GameObject ProgressObject;
	void Start () {
		uisprite = GetComponent<UI_Sprite>();
	}
	
	// Update is called once per frame
	void Update () {
		float defanceRatio = Manager_Instance.Instance.PlayerTank.GetComponent<Tank_Player>().UnitInfo.NowDefance 
		/ Manager_Instance.Instance.PlayerTank.GetComponent<Tank_Player>().UnitInfo.Defance;

		GetComponent<UIProgressBar>().value = Mathf.Clamp01(defanceRatio);
	}
}
