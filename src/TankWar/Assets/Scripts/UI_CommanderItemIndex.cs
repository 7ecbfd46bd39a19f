/*
 * Holds a commander item key as a plain string on a GameObject.
 */
using UnityEngine;

public class UI_CommanderItemIndex : MonoBehaviour {

	public	string	CommanderItemIndex;
}
