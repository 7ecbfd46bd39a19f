using UnityEngine;

/// <summary>
/// Start and Update are empty and do not call the Plain versions.
/// </summary>
public class Plain_V1 : Plain {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
