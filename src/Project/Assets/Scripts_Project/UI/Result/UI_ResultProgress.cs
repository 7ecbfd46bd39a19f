/*
 * Adds no behavior, because its Start and Update methods are empty.
 */
using UnityEngine;

public class UI_ResultProgress : MonoBehaviour
{
    

	void Start ()
    {
	
	}
	
	void Update ()
    {
	
	}
}
