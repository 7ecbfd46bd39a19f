/*
 * Flashes every child label for two seconds whenever another script sets the static IsWarning
 * flag, which Update consumes once per raise.
 */
using UnityEngine;
using System.Collections;

public class UI_CustomizingWarning : MonoBehaviour {
	
	private UILabel[]	WarningLabel;
	static public bool IsWarning = false;
	private	float WarningTime;
	// Use this for initialization
	void Awake () {
		WarningTime = 2f;
		WarningLabel = GetComponentsInChildren<UILabel>();
		for (int i = 0; i < WarningLabel.Length; i++) {
			WarningLabel[i].gameObject.SetActive(false);
		}
	}
	
	/// <summary>
	/// Hides the labels again on re-enable, because disabling the object stops the coroutine before
	/// its hide step can run.
	/// </summary>
	void OnEnable() 
	{
		for (int i = 0; i < WarningLabel.Length; i++) {
			WarningLabel[i].gameObject.SetActive(false);
		}
	}
	
	void Start ()
	{
		
	}
	// Update is called once per frame
	void Update () {
		if (IsWarning) {
			StartWarning();
			IsWarning = false;
		}
	}
	private void StartWarning ()
	{
		// Stopping first restarts the two-second timer, so a warning raised mid-flash extends it.
		StopCoroutine("Warningco");
		StartCoroutine("Warningco");
	}
	
	private IEnumerator Warningco()
	{
		for (int i = 0; i < WarningLabel.Length; i++) {
			WarningLabel[i].gameObject.SetActive(true);
		}
		yield return new WaitForSeconds(WarningTime);
		for (int i = 0; i < WarningLabel.Length; i++) {
			WarningLabel[i].gameObject.SetActive(false);
		}
	}
}
