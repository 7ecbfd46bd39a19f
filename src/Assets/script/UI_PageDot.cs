/*
 * Turns horizontal mouse or touch drags into page flips of 1136 units on MoveObject, at most one
 * per press, and lets a tapped dot jump straight to its page. ImageSetting then lights the current
 * page's dot.
 */
using UnityEngine;
using System.Collections.Generic;

public class UI_PageDot : MonoBehaviour {
	private int Pageindex = 0;
	private int movePageindex = 0;
	private int MaxPage;
	
	private Vector3 FirstPickUpPosition;
	private Vector3 NowPickUpPosition;

	private bool IsMove = true;
	
	public List< GameObject > PageDot;
	
	public GameObject MoveObject;
	// Use this for initialization
	void Awake () {
		MaxPage = PageDot.Count;
		ImageSetting();
	}

	void Start () {
		
	}
	// Update is called once per frame
	void Update () {
		
		//최초 터치부분
		if( Input.GetMouseButtonDown( 0 ) )
		{
			IsMove = false;
			FirstPickUpPosition = Input.mousePosition;
			NowPickUpPosition = Input.mousePosition;
		}
		//현재 마우스부분
		else if( Input.GetMouseButton( 0 ) ){
			NowPickUpPosition = Input.mousePosition;
		}
		// A positive disx means a leftward drag and moves to the next page; for example, a press
		// at x 500 dragged to 380 gives 120, which passes the 100 threshold.
		float disx = FirstPickUpPosition.x- NowPickUpPosition.x;
		if( IsMove == false )
		{
			if( Mathf.Abs( disx ) > 100 ){
				// Set before the edge checks, so a drag at the first or last page also uses up the
				// press.
				IsMove = true;
				if ( disx < 0 ){
					if (Pageindex <= 0)
						return;
					else {
						TweenPosition.Begin( MoveObject , 0.1f , new Vector3( - ((Pageindex - 1) * 1136), 0 , 0 ));
						Pageindex--;
					}
				}

				// disx > 0  -> 다음
				// disx < 0 -> 전
				else if ( disx > 0 ){
					if (Pageindex >= MaxPage - 1)
						return;
					else{
						TweenPosition.Begin( MoveObject , 0.1f , new Vector3( - ((Pageindex + 1) * 1136 ) , 0 , 0 ));
						Pageindex++;
					}
				}
				ImageSetting();
			}
		}
	}
	
	public void ClickPageDot( GameObject gameobject )
	{
		// If the object is not one of the dots, movePageindex keeps its last value and that page
		// is shown.
		for( int i = 0 ; i < MaxPage ; i ++ )
		{
			if( PageDot[i].gameObject == gameobject )
			{
				movePageindex = i;
				break;
			}
		}
		
		//무브 + , - 연산
		int move = Pageindex - movePageindex;
		
		//페이지인덱스
		Pageindex = movePageindex;
		
		TweenPosition.Begin( MoveObject , 0.1f , new Vector3( -Pageindex * 1136 , 0 , 0 ) );
		
		ImageSetting();
	}
	
	private void ImageSetting()
	{
		for( int i = 0 ; i < MaxPage ; i ++ )
		{
			if( Pageindex == i ){
				PageDot[i].GetComponent<UISprite>().spriteName = "sb_listdot_available";
			}
			else{
				PageDot[i].GetComponent<UISprite>().spriteName = "sb_listdot_disable";
			}
			
		}
	}
}
