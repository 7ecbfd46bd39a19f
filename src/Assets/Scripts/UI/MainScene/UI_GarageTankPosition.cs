/*
 * In Awake, moves this object at once to a position picked by the main camera's aspect ratio; 1.7
 * or wider keeps its placed position.
 */
using UnityEngine;

public class UI_GarageTankPosition : MonoBehaviour {
	
	void Awake()
	{
		

		if(Camera.main.aspect >= 1.7)
		{
			
		}
		else if(Camera.main.aspect >= 1.55f)
		{
			TweenPosition.Begin(gameObject, 0f, new Vector3(-60f,-100f,0f));
		}
		else if(Camera.main.aspect >= 1.5)
		{
			TweenPosition.Begin(this.gameObject, 0f, new Vector3(-115f,-100f,0f));
		}
		else
		{
			TweenPosition.Begin(this.gameObject, 0f, new Vector3(-140f,-100f,0f));
		}

	}
}
