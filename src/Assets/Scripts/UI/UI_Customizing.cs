/*
 * Refreshes the tank customizing screen when it is enabled by showing the icon of the part
 * equipped in each of eight slots of the current tank (Manager_PlayerPrefs.NowTankInfo). It then
 * schedules a one-time body-tier lookup for the next Update. Each slot field holds an index into
 * an inventory list, or -1 when the slot is empty. The equipped item's name keys the Item CSV
 * table, whose Icon_Resource becomes the button sprite. TierChack styles a part button as usable
 * or locked by comparing the part's tier with the body's tier.
 */
using UnityEngine;

public class UI_Customizing : MonoBehaviour {

    #region Unity

    /// <summary>
    /// Set at the end of OnEnable and cleared by Update, so IsBlicking runs once per enable, on the
    /// first frame after it.
    /// </summary>
    private bool IsBlocking;

    void OnEnable() {
        //바디 스프라이트 갱신
        if (Manager_PlayerPrefs.Instance.NowTankInfo().EquitBody != -1) {
            // The EquitBody index selects an entry in Equititem, and that entry's name is looked
            // up in the Item table to get the icon.
            transform.FindChild("CustomizingBodyButton/Sprite").GetComponent<UISprite>().spriteName = Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitBody].name].Icon_Resource;
        } else {
            // A value of -1 marks an empty slot. The button then gets the sprite named "invisable"
            // instead of a table lookup.
            transform.FindChild("CustomizingBodyButton/Sprite").GetComponent<UISprite>().spriteName = "invisable";
        }
        //터렛1 스프라이트 갱신
        if (Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret1 != -1) {
            transform.FindChild("CustomizingTurret1Button/Sprite").GetComponent<UISprite>().spriteName = Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret1].name].Icon_Resource;
        } else {
            transform.FindChild("CustomizingTurret1Button/Sprite").GetComponent<UISprite>().spriteName = "invisable";
        }
        //터렛2 스프라이트 갱신
        if (Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret2 != -1) {
            transform.FindChild("CustomizingTurret2Button/Sprite").GetComponent<UISprite>().spriteName = Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret2].name].Icon_Resource;
        } else {
            transform.FindChild("CustomizingTurret2Button/Sprite").GetComponent<UISprite>().spriteName = "invisable";
        }
        //터렛3 스프라이트 갱신
        if (Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret3 != -1) {
            transform.FindChild("CustomizingTurret3Button/Sprite").GetComponent<UISprite>().spriteName = Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret3].name].Icon_Resource;
        } else {
            transform.FindChild("CustomizingTurret3Button/Sprite").GetComponent<UISprite>().spriteName = "invisable";
        }
        //커맨더 스프라이트 갱신
        if (Manager_PlayerPrefs.Instance.NowTankInfo().EquitCommander != -1) {
            // Unlike the other slots, the commander index points into CommanderItem rather than
            // Equititem.
            transform.FindChild("CustomizingCommanderButton/Sprite").GetComponent<UISprite>().spriteName = Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.CommanderItem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitCommander].name].Icon_Resource;
        } else {
            transform.FindChild("CustomizingCommanderButton/Sprite").GetComponent<UISprite>().spriteName = "invisable";
        }
        //머신건 스프라이트 갱신
        if (Manager_PlayerPrefs.Instance.NowTankInfo().EquitMachineGun1 != -1) {
            transform.FindChild("CustomizingMachineGun1Button/Sprite").GetComponent<UISprite>().spriteName = Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitMachineGun1].name].Icon_Resource;
        } else {
            transform.FindChild("CustomizingMachineGun1Button/Sprite").GetComponent<UISprite>().spriteName = "invisable";
        }
        //국기1 스프라이트 갱신
        if (Manager_PlayerPrefs.Instance.NowTankInfo().EquitFlag1 != -1) {
            transform.FindChild("CustomizingFlag1Button/Sprite").GetComponent<UISprite>().spriteName = Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitFlag1].name].Icon_Resource;
        } else {
            transform.FindChild("CustomizingFlag1Button/Sprite").GetComponent<UISprite>().spriteName = "invisable";
        }
        //국기2 스프라이트 갱신
        if (Manager_PlayerPrefs.Instance.NowTankInfo().EquitFlag2 != -1) {
            transform.FindChild("CustomizingFlag2Button/Sprite").GetComponent<UISprite>().spriteName = Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitFlag2].name].Icon_Resource;
        } else {
            transform.FindChild("CustomizingFlag2Button/Sprite").GetComponent<UISprite>().spriteName = "invisable";
        }
        //국기3 스프라이트 갱신
        if (Manager_PlayerPrefs.Instance.NowTankInfo().EquitFlag3 != -1) {
            transform.FindChild("CustomizingFlag3Button/Sprite").GetComponent<UISprite>().spriteName = Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitFlag3].name].Icon_Resource;
        } else {
            transform.FindChild("CustomizingFlag3Button/Sprite").GetComponent<UISprite>().spriteName = "invisable";
        }
        // The flag is raised only after all eight sprites have been assigned, so the tier lookup
        // in the next Update sees this refresh.
        IsBlocking = true;
    }

    void Update() {
        // Update runs every frame, but the flag limits the call to the first frame after each
        // OnEnable.
        if (IsBlocking) {
            IsBlicking();
            IsBlocking = false;
        }
    }

    void IsBlicking() {
        // The body tier is reached through two tables. The equipped body's name gives an Item row,
        // and its ItemType_Variable1 keys the Body table, whose Tier is read. An empty body slot
        // (-1) skips the lookup.
        if (Manager_PlayerPrefs.Instance.NowTankInfo().EquitBody != -1) {
            int BodyTier = Manager_CSV.Instance.CSVParser_Body_TB._DataMap[Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitBody].name].ItemType_Variable1].Tier;
        }
    }
    /// <summary>
    /// A part is usable when the body tier is at least the part's tier. For example, BodyTier 3
    /// with Tier 2 gives the normal style, while BodyTier 2 with Tier 3 gives the disabled one.
    /// Each branch sets the sprite, the InfoLabel visibility and the collider position together, so
    /// the three always agree.
    /// </summary>
    void TierChack(GameObject ChackObject, int Tier, int BodyTier) {
        if (BodyTier >= Tier) {
            ChackObject.GetComponent<UISprite>().spriteName = "bt_partbox_normal";
            ChackObject.transform.FindChild("InfoLabel").gameObject.SetActive(false);
            // Moving the collider center back to the origin puts it over the button again, which
            // undoes the shift made in the locked branch.
            ChackObject.GetComponent<BoxCollider>().center = new Vector3(0, 0, 0);
        } else {
            ChackObject.GetComponent<UISprite>().spriteName = "bt_partbox_disable";
            ChackObject.transform.FindChild("InfoLabel").gameObject.SetActive(true);
            // Shifting the collider center far along x moves its hit area away from the button, so
            // touches on the button no longer reach it while it is locked.
            ChackObject.GetComponent<BoxCollider>().center = new Vector3(1000000000000, 0, 0);
        }
    }

    #endregion
}
