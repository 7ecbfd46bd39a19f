using UnityEngine;

public class UI_DestortTexture : MonoBehaviour {
	
	private Texture NowTexture;
	// Use this for initialization
	void Awake () {
		NowTexture = GetComponent<Renderer>().material.mainTexture;
	}
	
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Set again every frame, which holds the texture at 113 by 76.
		NowTexture.width = 113;
		NowTexture.height = 76;
	}
}
