/*
 * Snaps this scroll panel back to its origin with a zero clip offset, once in Awake and again each
 * time it is enabled.
 */
using UnityEngine;

public class UI_Money : MonoBehaviour {
	void OnEnable()
	{
		TweenPosition.Begin( this.gameObject , 0 , Vector3.zero );
		this.GetComponent<UIPanel>().clipOffset = new Vector2(0 , 0);
	}
	// Use this for initialization
	void Awake () {
		float SetX = -(Screen.width/1136f*1400f);
		TweenPosition.Begin( this.GetComponent<UIPanel>().gameObject , 0 , new Vector3( 0 , 0 , 0 ) );
		this.GetComponent<UIPanel>().clipOffset = new Vector2(0 , 0);
	}
}
