/*
 * Holds the equipped-part index that UI_Upgrade writes onto each upgrade button.
 */
using UnityEngine;

public class UI_EquipInfo : MonoBehaviour {
	public int ItemInfoindex;
}
