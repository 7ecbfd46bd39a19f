/*
 * Keeps an HP bar and a defence bar floating over a target unit each frame by projecting the
 * unit's position through its own camera to screen space and back into the UI camera's world
 * space.
 */
using UnityEngine;

public class UI_FollowTarget : MonoBehaviour {

	public	GameObject target;//돌출 UI의 이동 목적지 
	public	float InitalizePos;
	private UIProgressBar HpBar;
	private UIProgressBar DefanceBar;

	void Awake () {
		InitalizePos = transform.position.z;
		HpBar = transform.FindChild("HPbarSprite").GetComponent<UIProgressBar>();
		DefanceBar = transform.FindChild("DefancebarSprite").GetComponent<UIProgressBar>();
	}
	
	void Update()
	{
		if (target == null) 
		{
			return;
		}
		// A unit whose maximum defence is zero gets no defence bar.
		if (target.GetComponent<Unit>().UnitInfo.Defance == 0f) {
			DefanceBar.gameObject.SetActive(false);
		}
		else {
			DefanceBar.gameObject.SetActive(true);
		}
		Camera targetCamera = NGUITools.FindCameraForLayer(target.layer); //플레이어의 레이어에 카메라가 있는 것을 찾음.
		Camera myCamera = NGUITools.FindCameraForLayer(this.gameObject.layer);//보여지는 UI 함에서 카메라를 찾는다.
		
		Vector3 screenPos = targetCamera.WorldToScreenPoint(target.transform.position);//월드좌표를 스크린 좌표로
		Vector3 temppos = myCamera.ScreenToWorldPoint(screenPos);//다시 스크린 좌표를 월드좌표로
		// A negative z means the point falls behind the UI camera, so the bar is pushed far away
		// along z instead of being placed.
		if (temppos.z < 0) 
		{
			temppos.z = 100000000;
		}else
		{
			temppos.z = InitalizePos;
		}
		// The offset scales inversely with screen height: at 1080 pixels it is 150/1080 ≈ 0.14
		// units up.
		transform.position = temppos + (Vector3.up / Screen.height) * 150;//z값을 주고 그림
		float ratio = target.GetComponent<Unit>().UnitInfo.HP / target.GetComponent<Unit>().UnitInfo.MaxHP;
		
		
		HpBar.GetComponent<UIProgressBar>().value = Mathf.Clamp01(ratio);

		// A dead target parks the bar far off-screen and deactivates it; the defence update below
		// still runs for this frame.
		if (target.GetComponent<Unit>().UnitInfo.IsLive == false) {
			transform.position = new Vector3(999999f, 1000000000f, 100000000000f);
			transform.gameObject.SetActive(false);
		}
		ratio = target.GetComponent<Unit>().UnitInfo.NowDefance / target.GetComponent<Unit>().UnitInfo.Defance;
		DefanceBar.GetComponent<UIProgressBar>().value = Mathf.Clamp01(ratio);
	}
}
