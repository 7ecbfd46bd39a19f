using UnityEngine;

/// <summary>
/// Start and Update are both empty, so this component does nothing while attached.
/// </summary>
public class CSVparser_Effect_TB : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
