using UnityEngine;

public class BillBoard : MonoBehaviour
{
	void Start ()
    {
    }
	
	// Update is called once per frame
	void Update () 
    {
        // Turns this object's forward axis toward the main camera every frame.
        transform.LookAt(Camera.main.transform.position);
	}
}
