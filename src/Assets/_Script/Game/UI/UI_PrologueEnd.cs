using UnityEngine;

public class UI_PrologueEnd : MonoBehaviour {
	
	private Animation Anim;
	
	// Use this for initialization
	void Awake () 
	{
		Anim = GetComponent<Animation>();
	}
	
	
	// Update is called once per frame
	void Update () 
	{
		// This runs every frame. The two calls repeat on each frame that the clip time stays above
		// 12 s while this object is active.
		if( Anim.GetComponent<Animation>()["prologuePanel"].time > 12 )
		{
			Manager_Instance.Instance.manager_ngui.CloseProloguePopup();
			Manager_Instance.Instance.manager_ngui.StartPlay();
		}
	}
}
