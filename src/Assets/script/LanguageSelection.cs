/*
 * Mirrors Localization's known languages into the attached NGUI popup list and writes the player's
 * choice back to Localization.language.
 */
using UnityEngine;

/// <summary>
/// Language selection popup list -- automatically populates itself.
/// </summary>

[RequireComponent(typeof(UIPopupList))]
[AddComponentMenu("NGUI/Interaction/Language Selection")]
public class LanguageSelection : MonoBehaviour
{
	UIPopupList mList;

	static EventDelegate.Callback pl;

	void Awake ()
	{
		mList = GetComponent<UIPopupList>();
		Refresh();
	}

	void Start ()
	{
		// Hooked in Start, after Awake's Refresh has already set the value, so that initial
		// selection does not pass through this handler.
		EventDelegate.Add(mList.onChange, () =>{
			Localization.language = UIPopupList.current.value;
		});
	}

	public void Refresh ()
	{
		if (mList != null && Localization.knownLanguages != null)
		{
			mList.items.Clear();
			
			for (int i = 0, imax = Localization.knownLanguages.Length; i < imax; ++i)
				mList.items.Add(Localization.knownLanguages[i]);

			mList.value = Localization.language;
		}
	}
}
