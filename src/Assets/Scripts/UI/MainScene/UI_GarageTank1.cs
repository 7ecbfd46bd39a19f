/*
 * Snaps this object at once to a fixed position picked from the NGUI manager's camera aspect at
 * Start. Aspects of 1.7 or more leave it where it is.
 */
using UnityEngine;

public class UI_GarageTank1 : MonoBehaviour {

	// Use this for initialization
	void Start () {
		if(Manager_Instance.Instance.manager_ngui.Cameraaspect >= 1.7)
		{
			


		}
		else if(Manager_Instance.Instance.manager_ngui.Cameraaspect >= 1.55f)
		{
			TweenPosition.Begin(this.gameObject, 0f, new Vector3(125f,120f,117f));
		}
		else if(Manager_Instance.Instance.manager_ngui.Cameraaspect >= 1.5)
		{
			TweenPosition.Begin(this.gameObject, 0f, new Vector3(140f,120f,117f));
		}
		else
		{
			TweenPosition.Begin(this.gameObject, 0f, new Vector3(155f,120f,117f));
		}
	}
}
