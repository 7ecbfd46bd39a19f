using UnityEngine;

/// <summary>
/// Base type for pooled objects; the turret bullet pools are lists of this type.
/// </summary>
public class Objects : MonoBehaviour
{
    protected float Speed = 5;
    // Use this for initialization
    void Start ()
    {
    }
	
	// Update is called once per frame
	void Update ()
    {

    }

}
