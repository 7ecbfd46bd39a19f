/*
 * Drives one of four commander buttons, picked by the GameObject's name. A click stores that
 * button's slot (0 to 3) in the static SelectCommander. Every frame, the button redraws its name
 * label, icon and star sprite from the commander in the matching CommandoInstance slot. Each
 * redraw is a two-step lookup: the slot's name keys the item table, and that row's
 * ItemType_Variable1 keys the commander table, whose Name_EN, Cd_icon and Grade fill the widgets.
 * Because it reads the tables on every Update, the button follows changes to the slots without a
 * refresh call.
 */
using UnityEngine;

public class UI_Commander : MonoBehaviour {

	/// <summary>
	/// Shared by all instances, so the last clicked button decides the value; a button whose name
	/// matches none of the four leaves it unchanged.
	/// </summary>
	static public int SelectCommander = 0;
	public static int SelectCommanderSkill = 0;
	private UILabel CommanderName;  
	private UISprite CommanderSprite;
	public UISprite StarSprite;
	/// <summary>
	/// The name-to-slot mapping here must stay in step with the CommandoInstance index that Update
	/// uses for the same name, e.g. "Commando3Button" is slot 2 in both places.
	/// </summary>
	void OnClick()
	{
		if (gameObject.name == "Commando1Button")
			SelectCommander = 0;
		if (gameObject.name == "Commando2Button")
			SelectCommander = 1;
		if (gameObject.name == "Commando3Button")
			SelectCommander = 2;
		if (gameObject.name == "Commando4Button")
			SelectCommander = 3;
	}
	// Update is called once per frame
	public void Update () 
	{
		// Child widgets are looked up by name on the first frame and cached, so these child names
		// must exist under the button.
		if (CommanderName == null)
		{
			CommanderName = this.transform.FindChild("CommandoNameLabel").GetComponent<UILabel>();
		}
		if (CommanderSprite == null){
			
			CommanderSprite = this.transform.FindChild("CommandoSprite").GetComponent<UISprite>();
		}
		// StarSprite is public, so a sprite assigned in the Inspector is kept and the child search
		// is skipped.
		if (StarSprite == null) {
			StarSprite = this.transform.FindChild("StarSprite").GetComponent<UISprite>();
		}
		// Only the block whose name matches runs; the four blocks are identical apart from the
		// CommandoInstance index.
		if (gameObject.name == "Commando1Button")
		{	
			CommanderName.text = Manager_CSV.Instance.CSVParser_Cd_TB._DataMap[Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.CommandoInstance[0].name].ItemType_Variable1].Name_EN;
			CommanderSprite.spriteName = Manager_CSV.Instance.CSVParser_Cd_TB._DataMap[Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.CommandoInstance[0].name].ItemType_Variable1].Cd_icon;
			// Grade picks the star sprite: 0 gives one star, 1 gives two, 2 gives three; any other
			// grade leaves the previous star sprite in place.
			if (Manager_CSV.Instance.CSVParser_Cd_TB._DataMap[Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.CommandoInstance[0].name].ItemType_Variable1].Grade == 0) {
				StarSprite.spriteName = "ic_star_1";
			}
			if (Manager_CSV.Instance.CSVParser_Cd_TB._DataMap[Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.CommandoInstance[0].name].ItemType_Variable1].Grade == 1) {
				StarSprite.spriteName = "ic_star_2";
			}
			if (Manager_CSV.Instance.CSVParser_Cd_TB._DataMap[Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.CommandoInstance[0].name].ItemType_Variable1].Grade == 2) {
				StarSprite.spriteName = "ic_star_3";
			}
		}
		if (gameObject.name == "Commando2Button")
		{	
			CommanderName.text =Manager_CSV.Instance.CSVParser_Cd_TB._DataMap[Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.CommandoInstance[1].name].ItemType_Variable1].Name_EN;
			CommanderSprite.spriteName = Manager_CSV.Instance.CSVParser_Cd_TB._DataMap[Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.CommandoInstance[1].name].ItemType_Variable1].Cd_icon;
			if (Manager_CSV.Instance.CSVParser_Cd_TB._DataMap[Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.CommandoInstance[1].name].ItemType_Variable1].Grade == 0) {
				StarSprite.spriteName = "ic_star_1";
			}
			if (Manager_CSV.Instance.CSVParser_Cd_TB._DataMap[Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.CommandoInstance[1].name].ItemType_Variable1].Grade == 1) {
				StarSprite.spriteName = "ic_star_2";
			}
			if (Manager_CSV.Instance.CSVParser_Cd_TB._DataMap[Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.CommandoInstance[1].name].ItemType_Variable1].Grade == 2) {
				StarSprite.spriteName = "ic_star_3";
			}
		}
		if (gameObject.name == "Commando3Button")
		{	
			CommanderName.text = Manager_CSV.Instance.CSVParser_Cd_TB._DataMap[Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.CommandoInstance[2].name].ItemType_Variable1].Name_EN;
			CommanderSprite.spriteName = Manager_CSV.Instance.CSVParser_Cd_TB._DataMap[Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.CommandoInstance[2].name].ItemType_Variable1].Cd_icon;
			if (Manager_CSV.Instance.CSVParser_Cd_TB._DataMap[Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.CommandoInstance[2].name].ItemType_Variable1].Grade == 0) {
				StarSprite.spriteName = "ic_star_1";
			}
			if (Manager_CSV.Instance.CSVParser_Cd_TB._DataMap[Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.CommandoInstance[2].name].ItemType_Variable1].Grade == 1) {
				StarSprite.spriteName = "ic_star_2";
			}
			if (Manager_CSV.Instance.CSVParser_Cd_TB._DataMap[Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.CommandoInstance[2].name].ItemType_Variable1].Grade == 2) {
				StarSprite.spriteName = "ic_star_3";
			}
		}
		if (gameObject.name == "Commando4Button")
		{	
			CommanderName.text = Manager_CSV.Instance.CSVParser_Cd_TB._DataMap[Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.CommandoInstance[3].name].ItemType_Variable1].Name_EN;
			CommanderSprite.spriteName = Manager_CSV.Instance.CSVParser_Cd_TB._DataMap[Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.CommandoInstance[3].name].ItemType_Variable1].Cd_icon;
			if (Manager_CSV.Instance.CSVParser_Cd_TB._DataMap[Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.CommandoInstance[3].name].ItemType_Variable1].Grade == 0) {
				StarSprite.spriteName = "ic_star_1";
			}
			if (Manager_CSV.Instance.CSVParser_Cd_TB._DataMap[Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.CommandoInstance[3].name].ItemType_Variable1].Grade == 1) {
				StarSprite.spriteName = "ic_star_2";
			}
			if (Manager_CSV.Instance.CSVParser_Cd_TB._DataMap[Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.CommandoInstance[3].name].ItemType_Variable1].Grade == 2) {
				StarSprite.spriteName = "ic_star_3";
			}
		}
	}
}
