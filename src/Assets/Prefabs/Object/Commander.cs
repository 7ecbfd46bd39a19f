/*
 * Objects subclass whose Start and Update are empty, adding nothing.
 */
using UnityEngine;

public class Commander : Objects
{
	void Start ()
    {
	
	}

	void Update ()
    {
	
	}
}
