/*
 * Flashes a UISprite, a UILabel, or both on the same object between yellow and red, switching
 * about once per second; the first switch sets yellow.
 */
using UnityEngine;

public class UI_BlockingColor : MonoBehaviour {
	
	private float BlackingTime = 1.0f;
	private bool  IsChangeColor = false;
	
	private UISprite uisprite;
	private UILabel uilabel;

	// Use this for initialization
	void Awake () {
		
		// Either component may be absent, and the null checks in Update skip whichever was not
		// found.
		if(GetComponent<UISprite>())
		{
			uisprite = GetComponent <UISprite>();	
		}
		
		if(GetComponent<UILabel>())
		{
			uilabel = GetComponent <UILabel>();	
		}
	}
	
	// Update is called once per frame
	void Update () {
		
		BlackingTime -= Time.deltaTime;
		
		if(BlackingTime < 0)
		{
			BlackingTime = 1.0f;
			
			if(IsChangeColor)
			{
				if(uisprite)
					uisprite.color = Color.red;
				if(uilabel)
					uilabel.color = Color.red;
				
				IsChangeColor = false;	
			}
			else
			{
				if(uisprite)
					uisprite.color = Color.yellow;
				if(uilabel)
					uilabel.color = Color.yellow;
				
				IsChangeColor = true;
			}
		}
	}
}
