/*
 * Adds a SphereCollider to its GameObject on Awake; Start and Update do nothing.
 */
using UnityEngine;

public class EffectControlWithCollision : MonoBehaviour {

	void Awake () {

		gameObject.AddComponent<SphereCollider>();
	
	}

	void Start () {
		
	}
	
	void Update () {

	}
}
