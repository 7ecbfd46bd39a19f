/*
 * Blinks the object about once per second by alternating it between the world position captured in
 * Start and a point far out of view on every axis, starting with the jump away.
 */
using UnityEngine;

public class UI_Blacking : MonoBehaviour {
	
	private float BlackingTime = 1.0f;
	private bool  IsPosition = false;
	private Vector3 Position;
	
	// Use this for initialization
	void Start () {
		Position = transform.position;
	}
	
	// Update is called once per frame
	void Update () {
		
		BlackingTime -= Time.deltaTime;
		
		if(BlackingTime < 0)
		{
			BlackingTime = 1.0f;
			
			if(IsPosition)
			{
				transform.position = Position;
				IsPosition = false;	
			}
			else
			{
				transform.position = new Vector3(100000000, 100000000, 100000000);
				IsPosition = true;
			}
		}
	}
}
