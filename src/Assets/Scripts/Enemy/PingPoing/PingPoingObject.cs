using UnityEngine;

/// <summary>
/// Start and Update have empty bodies, so this component adds no per-frame work.
/// </summary>
public class PingPoingObject : MonoBehaviour 
{
	// Use this for initialization

    public PingPoingObject()
    {
    }

	void Start () 
    {
	
	}
	
	// Update is called once per frame
	void Update () 
    {
	
	}
}
