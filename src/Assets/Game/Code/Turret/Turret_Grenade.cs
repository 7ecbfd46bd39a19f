/*
 * Fires pooled grenade objects at the first hostile unit found within Range_Max. Start caches the
 * parent's child animators, fetches the shared pool from Manager_Instance once for all instances,
 * and picks the opposing layer from the root object's layer. Update scans an overlap sphere each
 * frame and passes the first valid target to the inherited Fire. FireProcess, the overridden
 * firing step, configures the pooled object at the shared Grenade.Bulletnum index, advances that
 * index, and plays the fire clip and a sound.
 */
using UnityEngine;
using System.Collections.Generic;

public class Turret_Grenade : Turret
{
    public Unitanim[] AnimComponent;
    /// <summary>
    /// Static, so every grenade turret shares one list; only the first Start that finds it null
    /// fills it.
    /// </summary>
    public static List<Objects> BulletList = null;
    private GameObject FireTarget;
    /// <summary>
    /// Only the editor gizmo uses this radius; the target search uses Range_Max.
    /// </summary>
    private float GunRange = 15.0f;
    private int targetlayer;

    public Turret_Grenade()
    {
    }

    protected void Awake ()
    {
        this.firePerSec = 1.0f;

        // Seconds between shots: at 1 shot per second the interval is 1.0.
        this.fireInvervalTime = 1.0f / this.firePerSec;
    }
	// Use this for initialization
	void Start ()
    {
        AnimComponent = this.transform.parent.GetComponentsInChildren<Unitanim>();
        if (BulletList == null)
        {
            BulletList = Manager_Instance.Instance.GetList("Grenade");
        }

        // A root on the Ally layer targets Enemy; any other root layer targets Ally.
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
        // A collider becomes the target only if it is on the target layer, is tagged Enemy or
        // Ally, and has a Unit component. Colliders without Unit are skipped, and the loop stops
        // after one Fire call.
        Collider[] colliders = Physics.OverlapSphere(this.transform.position, this.Range_Max);

        for (int i = 0; i < colliders.Length; i++)
        {
            if (colliders[i].gameObject.layer == targetlayer)
            {
                if (colliders[i].gameObject.tag == "Enemy" || colliders[i].gameObject.tag == "Ally")
                {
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

        if (StateDefanceignore)
        {
            BulletList[Grenade.Bulletnum].GetComponent<Grenade>().Defanceignore = true;
        }
    
        // Every property below is written to the same slot before the index moves on.
        BulletList[Grenade.Bulletnum].gameObject.SetActive(true);
        BulletList[Grenade.Bulletnum].transform.position = this.transform.position;
        BulletList[Grenade.Bulletnum].transform.rotation = this.transform.rotation;
        BulletList[Grenade.Bulletnum].GetComponent<Grenade>().damage = powerDamage + increasepowerDamage;
        BulletList[Grenade.Bulletnum].GetComponent<Grenade>().explotionRange = ExplotionRange + increasesExplotionRange;
        BulletList[Grenade.Bulletnum].GetComponent<Grenade>().Target = FireTarget;
        BulletList[Grenade.Bulletnum].gameObject.layer = this.gameObject.layer;

        // Wraps the shared index: with a pool of 5, index 4 goes back to 0 and any lower index
        // increments, so slots are reused in order.
        if ((BulletList.Count - 1) <= Grenade.Bulletnum)
        {
            Grenade.Bulletnum = 0;
        }
        else
        {
            Grenade.Bulletnum++;
        }

        // Plays the clip on every Unitanim cached in Start.
        if(AnimComponent != null)
        {
            for(int i = 0; i < AnimComponent.Length;i++)
            {
                AnimComponent[i].playAnim("Take 001");
            }
        }

        Manager_Sound.Instance.FireEffectStart("So_Pt_Tr_Atk_001");
    }

    void OnDrawGizmos()
    {
        Gizmos.DrawWireSphere(transform.position, this.GunRange);
    }
}
