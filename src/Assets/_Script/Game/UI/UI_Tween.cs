/*
 * Slides UI panel pieces on and off screen and fades sprites, using coroutines started on this
 * component. SetPosition parks each piece at an offset from this transform. Each On call moves the
 * pieces back by the negated offset, and each Off call moves them out again. Targets are computed
 * from each piece's current position, so On and Off must alternate from the parked layout, or
 * pieces drift by whole offsets. The wave banner instead gets text and hides itself after 3
 * seconds.
 */
using UnityEngine;
using System.Collections;

public class UI_Tween : MonoBehaviour {
	
	public GameObject MenuUpObject;
	public GameObject MenuDownObject;
	public GameObject MenuLeftObject;
	
	public GameObject SkillUpObject;
	public GameObject SkillDownObject;
	public GameObject SkillLeftObject;
	public GameObject SkillRightObject;
	
	public GameObject WaveObject;
	
	public GameObject ResultUpObject;
	public GameObject ResultDownObject;
	public GameObject ResultLeftObject;
	public GameObject ResultRightObject;
	
	public GameObject GameBoardUpObject;
	public GameObject GameBoardDownObject;
	public GameObject GameBoardLeftObject;
	public GameObject GameBoardRightObject;
	
	public GameObject OptionUpObject;
	public GameObject OptionDownObject;
	public GameObject OptionLeftObject;
	public GameObject OptionRightObject;
	
	/// <summary>
	/// These are the park offsets: up pieces sit 50 above this transform, down pieces 65 below, and
	/// side pieces 1136 to the left or right.
	/// </summary>
	private const float SetPositioneUp = 50.0f;
	private const float SetPositioneDown = -65.0f;
	private const float SetPositioneLeft = -1136.0f;
	private const float SetPositioneRight = 1136.0f;
	
	/// <summary>
	/// Moves on different objects can run at once, but a second move on the same object competes
	/// with the first one every frame.
	/// </summary>
	public void TweenSinMove( GameObject MoveObject, Vector3 Position, float Speed, bool IsFaster )
	{
		StartCoroutine( TweenSinMovecoru( MoveObject, Position, Speed, IsFaster ));
	}
	public void TweenBounceMove( GameObject MoveObject, Vector3 Position, float Speed )
	{
		StartCoroutine( TweenBounceMovecoru( MoveObject, Position, Speed ));
	}
	
	public void FadeAlpha( UISprite AlphaObject, float Speed, bool IsIn )
	{
		StartCoroutine( Alphacoru( AlphaObject, Speed, IsIn ));
	}
	
	/// <summary>
	/// A phase advances by Speed per second from 0 to π/2, so Speed 3 finishes in about 0.52
	/// seconds. Each frame the interpolated point is applied through TweenPosition.Begin with zero
	/// duration.
	/// </summary>
	private IEnumerator TweenSinMovecoru( GameObject MoveObject, Vector3 Position, float Speed, bool IsFaster )
	{
		// Both endpoints are shifted by the negative of the root's world x before interpolating.
		Vector3 StartingPosition = MoveObject.transform.position + new Vector3( -transform.root.position.x, 0, 0 );
		Position += new Vector3( -transform.root.position.x, 0, 0 );
		
		float deltaTime = 0f;
		float T = 0;
		while( true )
		{
			deltaTime += Speed * Time.deltaTime;
			// With IsFaster, T = cos(phase) runs the lerp from target back to start, so motion
			// starts slow and speeds up because cos is flat near 0. Otherwise sin gives a fast
			// start that slows near the target.
			if( IsFaster == true )
			{
				T = Mathf.Cos( deltaTime );
				if( deltaTime >= Mathf.PI/2 )
				{
					MoveObject.transform.position = Position;
					break;
				}
				TweenPosition.Begin( MoveObject, 0f, Vector3.Lerp( Position, StartingPosition, T ));
			}
			else
			{
				T = Mathf.Sin( deltaTime );
				if( deltaTime >= Mathf.PI/2 )
				{
					MoveObject.transform.position = Position;
					break;
				}
				TweenPosition.Begin( MoveObject, 0f, Vector3.Lerp( StartingPosition, Position, T ));
			}
			yield return null;
		}
		// After the loop, the shifted target is applied once more through TweenPosition, and this
		// is the last write.
		TweenPosition.Begin( MoveObject, 0f, Position );
	}
	
	/// <summary>
	/// Moves a fixed distance of Speed per frame, not per second, straight toward Position, then
	/// snaps once the remaining distance is at most Speed. For example, a distance of 10 with Speed
	/// 3 takes three steps and then snaps the last 1.
	/// </summary>
	private IEnumerator TweenBounceMovecoru( GameObject MoveObject, Vector3 Position, float Speed )
	{
		// If Position already equals the start, Normalize leaves a zero step, and for any
		// non-negative Speed the loop is skipped because a distance of 0 is not above Speed.
		Vector3 Step = Position - MoveObject.transform.position;
		Step.Normalize();
		Step *= Speed;
		
		while( ( Position - MoveObject.transform.position ).magnitude > Speed )
		{
			MoveObject.transform.position += Step;
			yield return null;
		}
		MoveObject.transform.position = Position;
	}
	
	/// <summary>
	/// Sets alpha to the start value, then changes it by Speed per second until it reaches the far
	/// bound; Speed 2 takes about 0.5 seconds.
	/// </summary>
	private IEnumerator Alphacoru( UISprite AlphaObject, float Speed, bool IsIn )
	{
		if( IsIn == true )
		{
			AlphaObject.alpha = 0;
		}
		else
		{
			AlphaObject.alpha = 1;
		}
		
		while( true )
		{
			if( IsIn == true )
			{
				AlphaObject.alpha += Time.deltaTime * Speed;
				if( AlphaObject.alpha >= 1 ) break;
			}
			else
			{
				AlphaObject.alpha -= Time.deltaTime * Speed;
				if( AlphaObject.alpha <= 0 ) break;
				
			}
			yield return null;
		}
	}
	
	/// <summary>
	/// Menu pieces only move vertically: the up piece moves down 50 and the down piece moves up 65.
	/// </summary>
	public void MenuOnPanel()
	{
		TweenSinMove( MenuUpObject, MenuUpObject.transform.position + new Vector3( 0,-SetPositioneUp, 0 ), 3, true );
		TweenSinMove( MenuDownObject, MenuDownObject.transform.position + new Vector3( 0, -SetPositioneDown, 0 ), 3, true );
	}
	
	public void MenuOffPanel()
	{
		TweenSinMove( MenuUpObject, MenuUpObject.transform.position + new Vector3( 0, SetPositioneUp, 0 ), 3, true );
		TweenSinMove( MenuDownObject, MenuDownObject.transform.position + new Vector3( 0, SetPositioneDown, 0 ), 3, true );
	}
	
	/*********************SKILL**********************/
	
	public void SkillOnPanel()
	{
		// Side pieces come back by the negated left and right offsets, so the left piece moves
		// +1136 and the right piece -1136.
		TweenSinMove( SkillUpObject, SkillUpObject.transform.position + new Vector3( 0,-SetPositioneUp, 0 ), 3, true );
		TweenSinMove( SkillDownObject, SkillDownObject.transform.position + new Vector3( 0, -SetPositioneDown, 0 ), 3, true );
		TweenSinMove( SkillLeftObject, SkillLeftObject.transform.position + new Vector3( -SetPositioneLeft, 0, 0 ), 3, true );
		TweenSinMove( SkillRightObject, SkillRightObject.transform.position + new Vector3( -SetPositioneRight, 0, 0 ), 3, true );
	}
	public void SkillOffPanel()
	{
		TweenSinMove( SkillUpObject, SkillUpObject.transform.position + new Vector3( 0, SetPositioneUp, 0 ), 3, true );
		TweenSinMove( SkillDownObject, SkillDownObject.transform.position + new Vector3( 0, SetPositioneDown, 0 ), 3, true );
		// Here the side pieces leave on the decelerating curve, while the up and down pieces use
		// the accelerating one.
		TweenSinMove( SkillLeftObject, SkillLeftObject.transform.position + new Vector3( SetPositioneLeft, 0, 0 ), 3, false );
		TweenSinMove( SkillRightObject, SkillRightObject.transform.position + new Vector3( SetPositioneRight, 0, 0 ), 3, false );
	}
	/*********************WAVE**********************/
	
	public void WaveOnPanel( int Day, int Round, int MaxRaounds )
	{
		// Stopping by name cancels any pending auto-hide, so each call restarts the full 3-second
		// countdown.
		StopCoroutine("WaveAutoOff");
		// Any exception while finding the child label or setting its text is swallowed, so the
		// timer still restarts.
		try
		{
		    WaveObject.GetComponentInChildren<UILabel>().text = "BOSS    " + Round + " / " + MaxRaounds;
		}
		catch
		{
			
		}
		StartCoroutine("WaveAutoOff");
	}
	
	private IEnumerator WaveAutoOff()
	{
		float AutoTime = 3;
		while( true )
		{
			AutoTime -= Time.deltaTime;
			if( AutoTime < 0 ) break;
			yield return null;
		}
		WaveOffPanel();
	}
	
	/// <summary>
	/// Apart from SetPosition, this is the only method that moves the banner.
	/// </summary>
	public void WaveOffPanel()
	{
		TweenPosition.Begin( WaveObject, 0.2f, new Vector3( 0, 0, 0 ) );
	}
	
	/*********************RESULT**********************/
	
	public void ResultOnPanel()
	{
		// The result, game board and option panels bring the left piece in by +SetPositioneRight
		// and the right piece by +SetPositioneLeft, the same ±1136 as the skill panel.
		TweenSinMove( ResultUpObject, ResultUpObject.transform.position + new Vector3( 0,-SetPositioneUp, 0 ), 3, true );
		TweenSinMove( ResultDownObject, ResultDownObject.transform.position + new Vector3( 0, -SetPositioneDown, 0 ), 3, true );
		TweenSinMove( ResultLeftObject, ResultLeftObject.transform.position + new Vector3( SetPositioneRight, 0, 0 ), 3, true );
		TweenSinMove( ResultRightObject, ResultRightObject.transform.position + new Vector3( SetPositioneLeft, 0, 0 ), 3, true );
	}
	public void ResultOffPanel()
	{
		// Off moves for these panels all use the decelerating curve. The two-argument Vector3 here
		// still gives z = 0.
		TweenSinMove( ResultUpObject, ResultUpObject.transform.position + new Vector3( 0, SetPositioneUp), 3, false );
		TweenSinMove( ResultDownObject, ResultDownObject.transform.position + new Vector3( 0, SetPositioneDown, 0 ), 3, false );
		TweenSinMove( ResultLeftObject, ResultLeftObject.transform.position + new Vector3( SetPositioneLeft, 0, 0 ), 3, false );
		TweenSinMove( ResultRightObject, ResultRightObject.transform.position + new Vector3( SetPositioneRight, 0, 0 ), 3, false );
	}
	
	/**********************GAME-BOARD**********************/
	
	public void GameBoardOnPanel()
	{
		TweenSinMove( GameBoardUpObject, GameBoardUpObject.transform.position + new Vector3( 0,-SetPositioneUp, 0 ), 3, true );
		TweenSinMove( GameBoardDownObject, GameBoardDownObject.transform.position + new Vector3( 0, -SetPositioneDown, 0 ), 3, true );
		TweenSinMove( GameBoardLeftObject, GameBoardLeftObject.transform.position + new Vector3( SetPositioneRight, 0, 0 ), 3, true );
		TweenSinMove( GameBoardRightObject, GameBoardRightObject.transform.position + new Vector3( SetPositioneLeft, 0, 0 ), 3, true );
	}
	public void GameBoardOffPanel()
	{
		TweenSinMove( GameBoardUpObject, GameBoardUpObject.transform.position + new Vector3( 0, SetPositioneUp, 0 ), 3, false );
		TweenSinMove( GameBoardDownObject, GameBoardDownObject.transform.position + new Vector3( 0, SetPositioneDown, 0 ), 3, false );
		TweenSinMove( GameBoardLeftObject, GameBoardLeftObject.transform.position + new Vector3( SetPositioneLeft, 0, 0 ), 3, false );
		TweenSinMove( GameBoardRightObject, GameBoardRightObject.transform.position + new Vector3( SetPositioneRight, 0, 0 ), 3, false );
	}
	
	/**********************OPTION**********************/
	
	public void OptionOnPanel()
	{
		TweenSinMove( OptionUpObject, OptionUpObject.transform.position + new Vector3( 0,-SetPositioneUp, 0 ), 3, true );
		TweenSinMove( OptionDownObject, OptionDownObject.transform.position + new Vector3( 0, -SetPositioneDown, 0 ), 3, true );
		TweenSinMove( OptionLeftObject, OptionLeftObject.transform.position + new Vector3( SetPositioneRight, 0, 0 ), 3, true );
		TweenSinMove( OptionRightObject, OptionRightObject.transform.position + new Vector3( SetPositioneLeft, 0, 0 ), 3, true );
	}
	public void OptionOffPanel()
	{
		TweenSinMove( OptionUpObject, OptionUpObject.transform.position + new Vector3( 0, SetPositioneUp, 0 ), 3, false );
		TweenSinMove( OptionDownObject, OptionDownObject.transform.position + new Vector3( 0, SetPositioneDown, 0 ), 3, false );
		TweenSinMove( OptionLeftObject, OptionLeftObject.transform.position + new Vector3( SetPositioneLeft, 0, 0 ), 3, false );
		TweenSinMove( OptionRightObject, OptionRightObject.transform.position + new Vector3( SetPositioneRight, 0, 0 ), 3, false );
	}
	
	//==================UI 포지션 설정=====================
	
	public void SetPosition()
	{
		// Parks every piece at its offset from this transform and puts the wave banner exactly on
		// it; the On calls expect this layout.
		MenuUpObject.transform.position = transform.position + new Vector3( 0, SetPositioneUp, 0 );
		MenuDownObject.transform.position = transform.position + new Vector3( 0, SetPositioneDown, 0 );
		
		SkillUpObject.transform.position = transform.position + new Vector3( 0, SetPositioneUp, 0 );
		SkillDownObject.transform.position = transform.position + new Vector3( 0, SetPositioneDown, 0 );
		SkillLeftObject.transform.position = transform.position + new Vector3( SetPositioneLeft, 0, 0 );
		SkillRightObject.transform.position = transform.position + new Vector3( SetPositioneRight, 0, 0 );
		
		WaveObject.transform.position = transform.position;
		
		ResultUpObject.transform.position = transform.position + new Vector3( 0, SetPositioneUp, 0 );
		ResultDownObject.transform.position = transform.position + new Vector3( 0, SetPositioneDown, 0 );
		ResultLeftObject.transform.position = transform.position + new Vector3( SetPositioneLeft, 0, 0 );
		ResultRightObject.transform.position = transform.position + new Vector3( SetPositioneRight, 0, 0 );
		
		GameBoardUpObject.transform.position = transform.position + new Vector3( 0, SetPositioneUp, 0 );
		GameBoardDownObject.transform.position = transform.position + new Vector3( 0, SetPositioneDown, 0 );
		GameBoardLeftObject.transform.position = transform.position + new Vector3( SetPositioneLeft, 0, 0 );
		GameBoardRightObject.transform.position = transform.position + new Vector3( SetPositioneRight, 0, 0 );
		
		OptionUpObject.transform.position = transform.position + new Vector3( 0, SetPositioneUp, 0 );
		OptionDownObject.transform.position = transform.position + new Vector3( 0, SetPositioneDown, 0 );
		OptionLeftObject.transform.position = transform.position + new Vector3( SetPositioneLeft, 0, 0 );
		OptionRightObject.transform.position = transform.position + new Vector3( SetPositioneRight, 0, 0 );
	}
	
}
