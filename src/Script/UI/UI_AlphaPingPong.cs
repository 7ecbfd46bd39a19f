/*
 * Fades this object's UISprite alpha down and up forever at two units per second, starting
 * downward, so each full fade takes about half a second.
 */
using UnityEngine;

public class UI_AlphaPingPong : MonoBehaviour {
	
	UISprite uisprite;

	bool PingPong;
	// Use this for initialization
	void Awake () {
		


	

		uisprite = GetComponent<UISprite>();
	
	
	
	}

	void Update()
	{		

		if(PingPong)
		{
			AlphaSet(Time.deltaTime * 2);
			if(uisprite.alpha >= 1.0f)
			{
				PingPong = false;
			}
		}
		else
		{
			AlphaSet(-Time.deltaTime * 2);	
			if(uisprite.alpha <= 0.0f)
			{
				PingPong = true;
			}
		}
	}

	void AlphaSet(float alpha)
	{
		
		uisprite.alpha += alpha;

	}
}
