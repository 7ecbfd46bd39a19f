/*
 * Swings the object about its Y axis: each frame it turns Speed·cos(Angle) degrees, while Angle
 * sweeps between 0 and 360 radians at 2 per second.
 */
using UnityEngine;

public class UI_Spin : MonoBehaviour {
	
	float Angle;
	float Cos;
	bool PingPong;
	
	float Speed = 4;
	
	// Use this for initialization
	void Awake () 
	{
		Angle = 0;
		Cos = 0;
	}
	
	// Update is called once per frame
	void Update () 
	{
		if( PingPong == true )
		{
			Angle += Time.deltaTime * 2;
			Cos = Mathf.Cos( Angle );
			if( Angle >= 360 ) PingPong = false;
		}
		else
		{
			Angle -= Time.deltaTime * 2;
		    Cos = Mathf.Cos( Angle );
		    if( Angle <= 0 ) PingPong = true;
		}
		transform.Rotate( 0, Cos * Speed, 0);
	}
}
