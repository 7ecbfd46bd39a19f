/*
 * Each frame, reads the arsenal category selected in Manager_NGUI and, if an item of that category
 * is being made, fills the progress bar from the stored time and the item's Make_Time in the CSV
 * item table. It then shows that stored time on the child label as hours, minutes and seconds.
 */
using UnityEngine;
using System;
public class UI_ArsenalProgress : MonoBehaviour
{
    UISprite uisprite;
    public UIProgressBar uiProgressObject;
    DateTime DateTimeNow;
    TimeSpan DelayTime;
    void Awake()
    {
        uisprite = GetComponent<UISprite>();
        // Awake replaces any Inspector-assigned bar with the UIProgressBar on this same object.
        uiProgressObject = GetComponent<UIProgressBar>();
    }
    void Update()
    {
        switch (Manager_NGUI.NowArsenalParamater)
        {
            case Manager_NGUI.ARSENAL_INDEX.ARSENAL_INDEX_BODY:
                if (Manager_PlayerPrefs.Instance.ArsenalMakingBodyName != null)
                {
                    // Adding the stored seconds to now and subtracting now again turns that number
                    // into a TimeSpan for formatting, give or take the gap between the two clock
                    // reads.
                    DelayTime = (DateTime.Now.AddSeconds(Manager_PlayerPrefs.Instance.ArsenalMakingBodyTime) - DateTime.Now);
                    // The bar value is the stored time over the item's Make_Time, e.g. 30 of a 120
                    // make time gives 0.25.
                    uiProgressObject.value = Manager_PlayerPrefs.Instance.ArsenalMakingBodyTime / Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.ArsenalMakingBodyName].Make_Time;
                } break;
            // The turret, gun and flag cases repeat the same steps with their own stored name and
            // time.
            case Manager_NGUI.ARSENAL_INDEX.ARSENAL_INDEX_TURRET:
                if (Manager_PlayerPrefs.Instance.ArsenalMakingTurretName != null)
                {
                    DelayTime = (DateTime.Now.AddSeconds(Manager_PlayerPrefs.Instance.ArsenalMakingTurretTime) - DateTime.Now);
                    uiProgressObject.value = Manager_PlayerPrefs.Instance.ArsenalMakingTurretTime / Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.ArsenalMakingTurretName].Make_Time;
                } break;
            case Manager_NGUI.ARSENAL_INDEX.ARSENAL_INDEX_GUN:
                if (Manager_PlayerPrefs.Instance.ArsenalMakingMachineGunName != null)
                {
                    DelayTime = (DateTime.Now.AddSeconds(Manager_PlayerPrefs.Instance.ArsenalMakingMachineGunTime) - DateTime.Now);
                    uiProgressObject.value = Manager_PlayerPrefs.Instance.ArsenalMakingMachineGunTime / Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.ArsenalMakingMachineGunName].Make_Time;
                } break;
            case Manager_NGUI.ARSENAL_INDEX.ARSENAL_INDEX_FLAG:
                if (Manager_PlayerPrefs.Instance.ArsenalMakingFlagName != null)
                {
                    DelayTime = (DateTime.Now.AddSeconds(Manager_PlayerPrefs.Instance.ArsenalMakingFlagTime) - DateTime.Now);
                    uiProgressObject.value = Manager_PlayerPrefs.Instance.ArsenalMakingFlagTime / Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.ArsenalMakingFlagName].Make_Time;
                } break;
        }
        // When no item is being made, DelayTime keeps its last value (zero before any is set), so
        // the label keeps the last shown time. Example: 3725 seconds gives 01 : 02 : 05.
        GetComponentInChildren<UILabel>().text = DelayTime.Hours.ToString("00")+" : "+DelayTime.Minutes.ToString("00")+" : "+DelayTime.Seconds.ToString("00");
    }
}
