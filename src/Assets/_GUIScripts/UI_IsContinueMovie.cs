/*
 * On each enable, drops this sprite and up to four optional linked widgets to depth -1 while
 * SpawnInfo.isContinueMovie is set, and otherwise restores them to depth 1; unassigned widgets are
 * skipped.
 */
using UnityEngine;

public class UI_IsContinueMovie : MonoBehaviour {
	
	public UISprite sprite1;
	public UISprite sprite2;
	public UILabel label1;
	public UILabel label2;
	
	void OnEnable ()
	{
		if(SpawnInfo.isContinueMovie)
		{
			GetComponent<UISprite>().depth = -1;//너무 튀어보임 그래서 다른 레이어에 넣음
			if(sprite1 != null) sprite1.depth = -1;
			if(sprite2 != null) sprite2.depth = -1;
			if(label1 != null) label1.depth = -1;
			if(label2 != null) label2.depth = -1;
		}
		else
		{
			GetComponent<UISprite>().depth = 1;//원래대로
			if(sprite1 != null) sprite1.depth = 1;
			if(sprite2 != null) sprite2.depth = 1;
			if(label1 != null) label1.depth = 1;
			if(label2 != null) label2.depth = 1;
		}
	}
}
