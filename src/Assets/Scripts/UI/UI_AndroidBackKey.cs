using UnityEngine;

public class UI_AndroidBackKey : MonoBehaviour {

	public int ActiveNumber;
	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {

		//android back key
		if( Input.GetKeyDown(KeyCode.Escape))
		{
			// Picks the back-key action for this screen; values other than 0, 1 and 2 do nothing.
			switch (ActiveNumber)
			{
			case 0:
				Manager_Instance.Instance.manager_ngui.OpenEXITPopup();
				break;
			case 1:
				Manager_Instance.Instance.manager_ngui.Menu();
				break;
			case 2:
				Manager_Sound.IsBGMPause = true;
				Manager_Instance.Instance.manager_ngui.pause();
				// A time scale of zero freezes everything driven by scaled time until something
				// sets it back.
				Time.timeScale = 0;
				break;

			}
		
		}
	}
}
