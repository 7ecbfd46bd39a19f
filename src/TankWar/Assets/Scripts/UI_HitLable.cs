/*
 * Shows a brief floating label for a hit, experience or gold event. TextSetting projects a point 2
 * units above the target into the UI camera's world space, sets colour and depth by type, and
 * starts hitShow. hitShow places the text with slight jitter, lifts it, then moves it far away.
 */
using UnityEngine;
using System.Collections;

public class UI_HitLable : MonoBehaviour {

	private	UILabel	ui_label;
	private GameObject target;//돌출 UI의 이동 목적지 
	private	float	InitalizePos;
	/// <summary>
	/// This is the rise time in seconds; at 1 unit per second the label climbs about 0.2 units.
	/// </summary>
	private	float	ShowTime = 0.2f;
	public enum LABELTYPE{
		LABELTYPE_HIT,
		LABELTYPE_EXP,
		LABELTYPE_GOLD
	};

	void	OnEnable()
	{
	}
	
	void Awake () {
		InitalizePos = transform.position.z;
		ui_label	= GetComponent<UILabel>();
	}
	void Start () 
	{
		transform.localScale = new Vector3(1,1,1);
	}
	
	void Update () 
	{
			
	}
	
	/// <summary>
	/// Does nothing when paramtarget is null.
	/// </summary>
	public void TextSetting(GameObject paramtarget, string paramDamage, LABELTYPE labeltype)
	{
		target = paramtarget;
		if (target == null)
		{
			return;
		}
		
		Camera targetCamera = NGUITools.FindCameraForLayer(target.layer); //타겟의 레이어에 카메라가 있는 것을 찾음.
		Camera myCamera = NGUITools.FindCameraForLayer(this.gameObject.layer);//보여지는 UI 함에서 카메라를 찾는다.
		
		Vector3 screenPos = targetCamera.WorldToScreenPoint(target.transform.position + new Vector3(0,2f,0));//월드좌표를 스크린 좌표로
		Vector3 temppos = myCamera.ScreenToWorldPoint(screenPos);//다시 스크린 좌표를 월드좌표로
		if (temppos.z < 0) 
		{
			temppos.z	=	100000000;
		}else
		{
			temppos.z = InitalizePos;
		}

		// Higher NGUI depth draws on top, so experience (3) covers gold (2), and gold covers hits
		// (1).
		switch (labeltype)
		{
		case	LABELTYPE.LABELTYPE_HIT:
			ui_label.color = Color.red;
			ui_label.depth = 1;
			break;
		case	LABELTYPE.LABELTYPE_EXP:
			ui_label.color = Color.white;
			ui_label.depth = 3;
			break;
		case	LABELTYPE.LABELTYPE_GOLD:
			ui_label.color = Color.yellow;
			ui_label.depth = 2;
			break;
		}
		// Each call starts a new coroutine without stopping earlier ones, so overlapping calls
		// move the same label.
		StartCoroutine(hitShow(temppos, paramDamage, labeltype));
	}
	
	/// <summary>
	/// Same as the GameObject overload, but it takes the position and camera layer directly and has
	/// no null check.
	/// </summary>
	public void TextSetting(Transform Transform, int layer, string paramDamage, LABELTYPE labeltype)
	{
		Camera targetCamera = NGUITools.FindCameraForLayer(layer); //타겟의 레이어에 카메라가 있는 것을 찾음.
		Camera myCamera = NGUITools.FindCameraForLayer(this.gameObject.layer);//보여지는 UI 함에서 카메라를 찾는다.
		
		Vector3 screenPos = targetCamera.WorldToScreenPoint(Transform.position + new Vector3(0,2f,0));//월드좌표를 스크린 좌표로
		Vector3 temppos = myCamera.ScreenToWorldPoint(screenPos);//다시 스크린 좌표를 월드좌표로
		if (temppos.z < 0) 
		{
			temppos.z	=	100000000;
		}else
		{
			temppos.z = InitalizePos;
		}
		
		switch (labeltype)
		{
		case	LABELTYPE.LABELTYPE_HIT:
			ui_label.color = Color.red;
			ui_label.depth = 1;
			break;
		case	LABELTYPE.LABELTYPE_EXP:
			ui_label.color = Color.white;
			ui_label.depth = 3;
			break;
		case	LABELTYPE.LABELTYPE_GOLD:
			ui_label.color = Color.yellow;
			ui_label.depth = 2;
			break;
		}
		StartCoroutine(hitShow(temppos, paramDamage, labeltype));
	}

	IEnumerator hitShow(Vector3 meWorld, string sText, LABELTYPE labeltype)
	{
		// Experience text waits half a second before it appears.
		if (labeltype == LABELTYPE.LABELTYPE_EXP) 
		{
			yield return new WaitForSeconds(0.5f);
		}
		// Jitter of up to ±0.1 in x and ±0.05 in y keeps repeated labels from landing on exactly
		// the same spot.
		transform.position = meWorld + new Vector3(Random.Range(-0.1f,0.1f),Random.Range(-0.05f,0.05f),0);//z값을 주고 그림
		
		ui_label.text = sText;
		float nowShowTime = ShowTime;
		
		while (nowShowTime > 0)
		{
			nowShowTime -= Time.deltaTime;
			
			transform.Translate(0, Time.deltaTime, 0);
			
			yield return null;
		}
		// The object stays active; it is only parked until the next TextSetting.
		transform.position = new Vector3(999999, 1000000000, 10000000000);//화면 밖으로 옮김
	}
}
