/*
 * Moves the sprite along an arc: a fixed sideways speed, with an upward speed that falls by 15 per
 * second.
 */
using UnityEngine;

public class UI_freeCoinSprite : MonoBehaviour {
	public float Jumppower;
	public float MoveX;
	
	void Update () 
	{
		Jumppower -= Time.deltaTime * 15;
		transform.Translate ( MoveX*Time.deltaTime, Jumppower*Time.deltaTime, 0);
	}
}
