/*
 * Fills the commander popup with the selected commander's skill icons and portrait each time the
 * popup is enabled, and restores every skill slot when it is disabled. OnEnable reads the
 * commander entry at UI_Commander.SelectCommander from Manager_PlayerPrefs and resolves each of
 * its five skill ids in the Skill CSV table, counting the ones it finds. The count then decides
 * how many slots stay visible. OnDisable undoes that hiding so that the next OnEnable starts with
 * all five slots active.
 */
using UnityEngine;

public class UI_CommanderPopup : MonoBehaviour {
    #region Unity

    void OnEnable() {
        // The skill selection is reset to 0 each time the popup opens, so an earlier choice does
        // not carry over to the next commander shown.
        UI_Commander.SelectCommanderSkill = 0;
        int skillCount = 0;
        // Each of the five slots follows the same pattern. An exception anywhere in the lookup is
        // swallowed, so that slot is skipped and skillCount does not go up.
        try {
            if (Manager_CSV.Instance.CSVParser_Skill_TB._DataMap.ContainsKey(Manager_PlayerPrefs.Instance.CommandoInstance[UI_Commander.SelectCommander].Skill1)) {
                // The sprite name is the skill's Icon string with the tier number appended. For
                // example, an Icon of "x" with Skill1Tier 2 gives "x2".
                transform.FindChild("Skill1Sprite").GetComponent<UISprite>().spriteName = Manager_CSV.Instance.CSVParser_Skill_TB._DataMap[Manager_PlayerPrefs.Instance.CommandoInstance[UI_Commander.SelectCommander].Skill1].Icon + Manager_PlayerPrefs.Instance.CommandoInstance[UI_Commander.SelectCommander].Skill1Tier;
                skillCount++;
            }
        }
        catch {
        }
        try {
            if (Manager_CSV.Instance.CSVParser_Skill_TB._DataMap.ContainsKey(Manager_PlayerPrefs.Instance.CommandoInstance[UI_Commander.SelectCommander].Skill2)) {
                transform.FindChild("Skill2Sprite").GetComponent<UISprite>().spriteName = Manager_CSV.Instance.CSVParser_Skill_TB._DataMap[Manager_PlayerPrefs.Instance.CommandoInstance[UI_Commander.SelectCommander].Skill2].Icon + Manager_PlayerPrefs.Instance.CommandoInstance[UI_Commander.SelectCommander].Skill2Tier;
                skillCount++;
            }
        }
        catch {
        }
        try {
            if (Manager_CSV.Instance.CSVParser_Skill_TB._DataMap.ContainsKey(Manager_PlayerPrefs.Instance.CommandoInstance[UI_Commander.SelectCommander].Skill3)) {
                transform.FindChild("Skill3Sprite").GetComponent<UISprite>().spriteName = Manager_CSV.Instance.CSVParser_Skill_TB._DataMap[Manager_PlayerPrefs.Instance.CommandoInstance[UI_Commander.SelectCommander].Skill3].Icon + Manager_PlayerPrefs.Instance.CommandoInstance[UI_Commander.SelectCommander].Skill3Tier;
                skillCount++;
            }
        }
        catch {
        }
        try {
            if (Manager_CSV.Instance.CSVParser_Skill_TB._DataMap.ContainsKey(Manager_PlayerPrefs.Instance.CommandoInstance[UI_Commander.SelectCommander].Skill4)) {
                transform.FindChild("Skill4Sprite").GetComponent<UISprite>().spriteName = Manager_CSV.Instance.CSVParser_Skill_TB._DataMap[Manager_PlayerPrefs.Instance.CommandoInstance[UI_Commander.SelectCommander].Skill4].Icon + Manager_PlayerPrefs.Instance.CommandoInstance[UI_Commander.SelectCommander].Skill4Tier;
                skillCount++;
            }
        }
        catch {
        }
        try {
            if (Manager_CSV.Instance.CSVParser_Skill_TB._DataMap.ContainsKey(Manager_PlayerPrefs.Instance.CommandoInstance[UI_Commander.SelectCommander].Skill5)) {
                transform.FindChild("Skill5Sprite").GetComponent<UISprite>().spriteName = Manager_CSV.Instance.CSVParser_Skill_TB._DataMap[Manager_PlayerPrefs.Instance.CommandoInstance[UI_Commander.SelectCommander].Skill5].Icon + Manager_PlayerPrefs.Instance.CommandoInstance[UI_Commander.SelectCommander].Skill5Tier;
                skillCount++;
            }
        }
        catch {
        }

        // Trailing slots are hidden by the count of skills found, not by which ids were found.
        // With two skills resolved, skillCount is 2, so slots 3, 4 and 5 are hidden and slots 1
        // and 2 stay visible. Skill1Sprite is never hidden here.
        if (skillCount < 2) {
            transform.FindChild("Skill2Sprite").gameObject.SetActive(false);
        }
        if (skillCount < 3) {
            transform.FindChild("Skill3Sprite").gameObject.SetActive(false);
        }
        if (skillCount < 4) {
            transform.FindChild("Skill4Sprite").gameObject.SetActive(false);
        }
        if (skillCount < 5) {
            transform.FindChild("Skill5Sprite").gameObject.SetActive(false);
        }
        // The commander's name keys the Item table, and that item's ItemType_Variable1 keys the Cd
        // table for the icon. Unlike the skill lookups, these two lines are outside any try, so a
        // failed lookup stops OnEnable at this point.
        transform.FindChild("CommandoSprite").GetComponent<UISprite>().spriteName = Manager_CSV.Instance.CSVParser_Cd_TB._DataMap[Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.CommandoInstance[UI_Commander.SelectCommander].name].ItemType_Variable1].Cd_icon;
        transform.FindChild("CommanderNationSprite").GetComponent<UISprite>().spriteName = Manager_CSV.Instance.CSVParser_Cd_TB._DataMap[Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.CommandoInstance[UI_Commander.SelectCommander].name].ItemType_Variable1].Na_icon;
    }

    /// <summary>
    /// Reactivating all five slots is required because OnEnable only ever deactivates them. Without
    /// this, slots hidden for a commander with few skills would stay hidden for the next one.
    /// </summary>
    void OnDisable() {
        transform.FindChild("Skill1Sprite").gameObject.SetActive(true);
        transform.FindChild("Skill2Sprite").gameObject.SetActive(true);
        transform.FindChild("Skill3Sprite").gameObject.SetActive(true);
        transform.FindChild("Skill4Sprite").gameObject.SetActive(true);
        transform.FindChild("Skill5Sprite").gameObject.SetActive(true);
    }

    #endregion
}
