/*
 * Helpers for SpawnInfo that place a spawned unit, attach its HP bar, and play a unit type's death
 * sound after a delay.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
public partial class SpawnInfo : MonoBehaviour
{
    /// <summary>
    /// A non-negative SpawnLine indexes LineList and takes precedence over the parent. A negative
    /// line with no parent leaves the unit's transform unchanged.
    /// </summary>
    void SpawnLinetransform(GameObject unitobject,int SpawnLine,GameObject ParentObject=null)
    {
        if (SpawnLine >= 0)
        {
            unitobject.transform.position = LineList[SpawnLine].transform.position;
            unitobject.transform.rotation = LineList[SpawnLine].transform.rotation;
        }
        else if (ParentObject != null)
        {
            unitobject.transform.position = ParentObject.transform.position;
            unitobject.transform.rotation = ParentObject.transform.rotation;
        }
    }
    void HPBarSet(GameObject gameobject)
    {
        Manager_Instance.Instance.manager_ngui.InstanceHPbar(gameobject);
    }

    /// <summary>
    /// Started as a coroutine, it waits 0.75 seconds and then looks up the Sound_Dead1 of the given
    /// type in the unit table.
    /// </summary>
    IEnumerator SoundTimeControl(string type)
    {
        yield return new WaitForSeconds(0.75f);
        Manager_Sound.Instance.ElseEffectStart(Manager_CSV.Instance.CSVParser_UnitInfo._DataMap[type].Sound_Dead1);
    }

    public struct Effectsctruct
    {
        public int number;
        public bool Active;
    };
}
