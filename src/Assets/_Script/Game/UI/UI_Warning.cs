/*
 * Blinks this sprite while the player tank's HP is below 10% of MaxHP, fading alpha down and then
 * up at 1 per second, a 2-second cycle. Otherwise the sprite is kept fully transparent.
 */
using UnityEngine;

[RequireComponent(typeof(UISprite))]
public class UI_Warning : MonoBehaviour {
	
	UISprite uisprite;
	
	Color TempColor;
	
	bool PingPong = true;
	
	void Start ()
	{
		uisprite = GetComponent<UISprite>();
	}
	
	// Update is called once per frame
	void Update () 
	{
		// For example, with MaxHP 200 the sprite blinks only while HP is under 20; at exactly 20
		// it stays hidden.
		if( Manager_Instance.Instance.PlayerTank.GetComponent<Unit>().UnitInfo.MaxHP * 0.10f > Manager_Instance.Instance.PlayerTank.GetComponent<Unit>().UnitInfo.HP )
		{
			if( PingPong == true )
			{
				TempColor = uisprite.color;
				TempColor.a -= 1 * Time.deltaTime;
				uisprite.color = TempColor;
				if( TempColor.a <= 0 )
				{
					TempColor.a = 0;
					PingPong = false;
				}
			}
			else
			{
				TempColor = uisprite.color;
				TempColor.a += 1 * Time.deltaTime;
				uisprite.color = TempColor;
				if( TempColor.a >= 1 )
				{
					TempColor.a = 1;
					PingPong = true;
				}
			}
		}
		else
		{
			TempColor = uisprite.color;
			TempColor.a = 0;
			uisprite.color = TempColor;
		}
	}
}
