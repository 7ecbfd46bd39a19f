using UnityEngine;

public class Plain_propela : MonoBehaviour
{
	// Use this for initialization
	void Start ()
    {
	}
	
	// Update is called once per frame
	void Update ()
    {
        // Spins about the local z axis at 1400 degrees per second, about 3.9 turns per second.
        transform.Rotate(0.0f,0.0f,-(Time.deltaTime * 1400.0f),Space.Self);
	}
}
