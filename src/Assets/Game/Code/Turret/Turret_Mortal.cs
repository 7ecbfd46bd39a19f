/*
 * Launches pooled Mortal shells at the first hostile unit within Range_Max. Start resolves the
 * shared Mortal pool once and picks the layer opposite the root's. Update returns early while a
 * Soldier_Motal parent is not set up; otherwise it calls the inherited Fire on the first valid
 * collider. FireProcess plays a sound, configures the shell at the shared Mortal.Bulletnum index
 * with damage, radius, speed and target, and then advances that index.
 */
using UnityEngine;
using System.Collections.Generic;

public class Turret_Mortal : Turret
{
    /// <summary>
    /// One list for all mortar turrets, assigned by whichever Start runs first.
    /// </summary>
    public static List<Objects> BulletList = null;
    private GameObject FireTarget;
    private int targetlayer;

    public Turret_Mortal()
    {
    }

    protected void Awake ()
    {
        this.firePerSec = 1.0f;

        this.fireInvervalTime = 1.0f / this.firePerSec;
    }

	// Use this for initialization
	void Start ()
    {
        if (BulletList == null)
        {
            BulletList = Manager_Instance.Instance.GetList("Mortal");
        }

        if (LayerMask.LayerToName(transform.root.gameObject.layer) == "Ally")
        {
            targetlayer = LayerMask.NameToLayer("Enemy");
        }
        else
        {
            targetlayer = LayerMask.NameToLayer("Ally");
        }    
	}
	
	// Update is called once per frame
	void Update ()
    {
        Collider[] colliders = Physics.OverlapSphere(this.transform.position, this.Range_Max);

        for (int i = 0; i < colliders.Length; i++)
        {
            //모탈 설치 되었을때
            if (this.transform.parent.GetComponent<Soldier_Motal>())
            {
                if (!this.transform.parent.GetComponent<Soldier_Motal>().Setup)
                    return;
            }

            if (colliders[i].gameObject.layer == targetlayer)
            {
                if (colliders[i].gameObject.tag == "Enemy" || colliders[i].gameObject.tag == "Ally")
                {
                    // Colliders without a Unit are passed over, so the next matching collider can
                    // still be chosen.
                    if (!colliders[i].gameObject.GetComponent<Unit>())
                        continue;

                    FireTarget = colliders[i].gameObject;
                    Fire();
                    break;
                }
            }
        }
    }

    protected override void FireProcess()
    {
        AnimFire = true;

        Manager_Sound.Instance.FireEffectStart("So_Un_He_Atk_003");

        if (StateDefanceignore)
        {
            BulletList[Mortal.Bulletnum].GetComponent<Mortal>().Defanceignore = true;
        }
    
        BulletList[Mortal.Bulletnum].gameObject.SetActive(true);
        BulletList[Mortal.Bulletnum].transform.position = this.transform.position;
        BulletList[Mortal.Bulletnum].transform.rotation = this.transform.rotation;
        BulletList[Mortal.Bulletnum].GetComponent<Mortal>().damage = powerDamage + increasepowerDamage;
        BulletList[Mortal.Bulletnum].GetComponent<Mortal>().explotionRange = ExplotionRange + increasesExplotionRange;
        // The shell travels at this turret's BulletSpeed toward FireTarget.
        BulletList[Mortal.Bulletnum].GetComponent<Mortal>().moveSpeed = this.BulletSpeed;
        BulletList[Mortal.Bulletnum].GetComponent<Mortal>().Target = FireTarget;
        BulletList[Mortal.Bulletnum].gameObject.layer = this.gameObject.layer;

        // Wraps the shared index: a pool of 4 cycles 0, 1, 2, 3, 0.
        if ((BulletList.Count - 1) <= Mortal.Bulletnum)
        {
            Mortal.Bulletnum = 0;
        }
        else
        {
            Mortal.Bulletnum++;
        }
    }
	
    void OnDrawGizmos()
    {
        Gizmos.DrawWireSphere(this.transform.position, this.Range_Max);
    }
}
