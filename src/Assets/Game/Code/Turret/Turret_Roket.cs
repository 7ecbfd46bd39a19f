/*
 * Fires pooled rockets from the Roket list; Update is empty, so nothing in this class starts a
 * shot. FireProcess plays a sound, places the next rocket at this turret, gives it the root's tag
 * and activates it. It then sets damage, blast radius and a fixed speed, and advances the shared
 * Roket.Bulletnum index.
 */
using UnityEngine;
using System.Collections.Generic;

public class Turret_Roket : Turret
{
    public static List<Objects> BulletList = null;

    public Turret_Roket()
    {
    
    }

    // Use this for initialization
	void Start ()
    {
        if (BulletList == null)
        {
            BulletList = Manager_Instance.Instance.GetList("Roket");
        }
	}
	
	// Update is called once per frame
	void Update ()
    {
	}

    protected override void FireProcess()
    {
        Manager_Sound.Instance.FireEffectStart("So_Pt_Tr_Atk_005");

        if (StateDefanceignore)
        {
            BulletList[Roket.Bulletnum].GetComponent<Roket>().Defanceignore = true;
        }

        BulletList[Roket.Bulletnum].transform.position = this.transform.position;
        BulletList[Roket.Bulletnum].transform.rotation = this.transform.rotation;

        //총알 쏘는 대상 레이어 setting
        BulletList[Roket.Bulletnum].tag = transform.root.tag;
        // The rocket is activated before its damage, radius and speed are assigned.
        BulletList[Roket.Bulletnum].gameObject.SetActive(true);

        BulletList[Roket.Bulletnum].GetComponent<Roket>().damage = powerDamage + increasepowerDamage;
        BulletList[Roket.Bulletnum].GetComponent<Roket>().explotionRange = ExplotionRange + increasesExplotionRange;
        // Speed is fixed at 20 instead of coming from BulletSpeed.
        BulletList[Roket.Bulletnum].GetComponent<Roket>().moveSpeed = 20;

        if ((BulletList.Count - 1) <= Roket.Bulletnum)
        {
            Roket.Bulletnum = 0;
        }
        else
        {
            Roket.Bulletnum++;
        }
    }
}
