/*
 * Fires pooled shells from the Cannon list whenever a hostile collider is in range, and aims the
 * parent at the player tank rather than at that collider. Start caches the child animators,
 * resolves the shared pool once and picks the opposing layer. Update takes the first collider on
 * that layer tagged Enemy or Ally, turns the parent toward Manager_Instance.Instance.PlayerTank,
 * stores the collider and calls the inherited Fire. FireProcess plays a sound, configures the
 * shell at Cannon.Bulletnum, advances that shared index and plays the fire clip on each cached
 * animator.
 */
using UnityEngine;
using System.Collections.Generic;
public class Turret_PanzerFaust : Turret
{
    public Unitanim[] AnimComponent;
    public static List<Objects> BulletList = null;
    private GameObject FireTarget;

    private int targetlayer;

    public Turret_PanzerFaust()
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
        AnimComponent = this.transform.parent.GetComponentsInChildren<Unitanim>();
        if (BulletList == null)
        {
            BulletList = Manager_Instance.Instance.GetList("Cannon");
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
            if (colliders[i].gameObject.layer == targetlayer)
            {
                if (colliders[i].gameObject.tag == "Enemy" || colliders[i].gameObject.tag == "Ally")
                {
                    // The parent faces the player tank whichever collider matched. The shell later
                    // copies this transform's rotation, which follows the parent as its child.
                    this.transform.parent.LookAt(Manager_Instance.Instance.PlayerTank.transform.position);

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

        Manager_Sound.Instance.FireEffectStart("So_Un_He_Atk_002");

        if (StateDefanceignore)
        {
            BulletList[Cannon.Bulletnum].GetComponent<Cannon>().Defanceignore = true;
        }

        // The shell gets this turret's tag and layer, so it carries the same side markers.
        BulletList[Cannon.Bulletnum].tag = this.tag;
        BulletList[Cannon.Bulletnum].gameObject.SetActive(true);
        BulletList[Cannon.Bulletnum].transform.position = this.transform.position;
        BulletList[Cannon.Bulletnum].transform.rotation = this.transform.rotation;
        BulletList[Cannon.Bulletnum].GetComponent<Cannon>().damage = powerDamage + increasepowerDamage;
        BulletList[Cannon.Bulletnum].GetComponent<Cannon>().explotionRange = ExplotionRange + increasesExplotionRange;
        BulletList[Cannon.Bulletnum].GetComponent<Cannon>().moveSpeed = this.BulletSpeed;
        BulletList[Cannon.Bulletnum].gameObject.layer = this.gameObject.layer;

        // Wraps the shared index: with 6 shells, index 5 resets to 0.
        if ((BulletList.Count - 1) <= Cannon.Bulletnum)
        {
            Cannon.Bulletnum = 0;
        }
        else
        {
            Cannon.Bulletnum++;
        }

        // Animators come from the parent's children, as cached in Start.
        if (AnimComponent != null)
        {
            for (int i = 0; i < AnimComponent.Length; i++)
            {
                AnimComponent[i].playAnim("Take 001");
            }
        }
    }
	
    void OnDrawGizmos()
    {
        Gizmos.DrawWireSphere(this.transform.position, this.Range_Max);
    }
}
