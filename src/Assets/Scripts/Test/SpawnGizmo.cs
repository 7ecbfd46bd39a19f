using UnityEngine;

public class SpawnGizmo : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}

    /// <summary>
    /// Red sphere of radius 1 plus a 10-unit line along forward.
    /// </summary>
    void OnDrawGizmos()
    {
        Gizmos.color = Color.red;
        Gizmos.DrawLine(transform.position, transform.position + transform.forward * 10);

        Gizmos.DrawSphere(transform.position, 1);
    }
}
