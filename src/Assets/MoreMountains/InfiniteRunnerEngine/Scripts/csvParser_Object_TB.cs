/*
 * An empty Unity component: its Start and Update bodies do nothing.
 */
using UnityEngine;

public class CSVParser_Object_TB : MonoBehaviour {

	void Start () {
	
	}
	
	void Update () {
	
	}
}
