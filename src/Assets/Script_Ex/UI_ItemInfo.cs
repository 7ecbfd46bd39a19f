/*
 * Carries the item table row that UI_Item attaches to each shop entry.
 */
using UnityEngine;

public class UI_ItemInfo : MonoBehaviour {

	public CSVParser_Item_TB.Item_TB ItemInfo;
}
