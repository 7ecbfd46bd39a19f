/*
 * Scrolls a row of warning objects sideways. On enable it lines them up 520 units apart, at y -228
 * or 228. Then each frame it moves them all one unit per second along their local x axis, positive
 * when IsRightMove is set and negative otherwise.
 */
using UnityEngine;
using System.Collections.Generic;

public class UI_BossWarningLabel : MonoBehaviour {
	
	
	public bool IsRightMove = false;
	/// <summary>
	/// Must hold at least five objects, because OnEnable indexes entries 0 through 4 directly;
	/// Update moves every entry.
	/// </summary>
	public List<GameObject> moveObject;


	// Use this for initialization
	void OnEnable () {
		
		if(IsRightMove)
		{
			// Zero-duration tweens place the objects at once.
			TweenPosition.Begin(moveObject[0].gameObject,0,new Vector3(260,-228,0));
			TweenPosition.Begin(moveObject[1].gameObject,0,new Vector3(-260,-228,0));
			TweenPosition.Begin(moveObject[2].gameObject,0,new Vector3(-780,-228,0));
			TweenPosition.Begin(moveObject[3].gameObject,0,new Vector3(-1300,-228,0));
			TweenPosition.Begin(moveObject[4].gameObject,0,new Vector3(-1820,-228,0));
		}
		else
		{
			TweenPosition.Begin(moveObject[0].gameObject,0,new Vector3(-260,228,0));
			TweenPosition.Begin(moveObject[1].gameObject,0,new Vector3(260,228,0));
			TweenPosition.Begin(moveObject[2].gameObject,0,new Vector3(780,228,0));
			TweenPosition.Begin(moveObject[3].gameObject,0,new Vector3(1300,228,0));
			TweenPosition.Begin(moveObject[4].gameObject,0,new Vector3(1820,228,0));	
		}
	}
	

	// Update is called once per frame
	void Update () {
		
		
		if(IsRightMove)
		{
			for(int i = 0 ; i < moveObject.Count ; i++)
			{
				moveObject[i].transform.Translate(Time.deltaTime,0,0);	
			}
		}
		else
		{
			for(int i = 0 ; i < moveObject.Count ; i++)
			{
				moveObject[i].transform.Translate(-Time.deltaTime,0,0);	
			}
		}
	}
}
