/*
 * Hitscan machine-gun turret that fires at the first hostile unit in range with no projectile
 * pool. Start picks the opposing layer. Update selects a target only while the parent Soldier_MG42
 * reports Setup, then calls the inherited Fire. FireProcess spawns a bullet and a muzzle effect,
 * turns the turret toward the target on the horizontal plane, applies damage by SendMessage and
 * shows a hit label.
 */
using UnityEngine;

public class Turret_MG42 : Turret
{
    [HideInInspector]
    public GameObject FireTarget;
    private int targetlayer;

    public Turret_MG42()
    {
    }

    protected void Awake ()
    {
        // Interval = 1 / 10 = 0.1 s between shots.
        this.firePerSec = 10.0f;

        this.fireInvervalTime = 1.0f / this.firePerSec;
    }

	// Use this for initialization
	void Start ()
    {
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
                     // Needs a Soldier_MG42 on the parent. This check is reached only by colliders
                     // that already pass the layer and tag tests.
                     if (this.transform.parent.GetComponent<Soldier_MG42>().Setup)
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
    }

    protected override void FireProcess()
    {
        AnimFire = true;

        // The effect direction is the offset from turret to target, raised by 2 units in y.
        Manager_Instance.Instance.StartEffectBullet("Ef_Atk_005", FireTarget.transform.position - this.transform.position + new Vector3(0,2,0), this.transform.parent.tag, this.transform);

        Manager_Instance.Instance.StartEffect("Ef_Atk_001", this.transform);

        this.transform.LookAt(FireTarget.transform.position);
        // Zeroing the y of forward keeps the turret level when the target is higher or lower.
        this.transform.forward = new Vector3(this.transform.forward.x, 0, this.transform.forward.z); ;
        // With DontRequireReceiver, a target without HaveDamage is silently ignored. The label
        // shows the same summed damage.
        FireTarget.SendMessage("HaveDamage", this.powerDamage + increasepowerDamage, SendMessageOptions.DontRequireReceiver);
        Manager_Instance.Instance.manager_ngui.InstanceHitLable(FireTarget, (powerDamage + increasepowerDamage).ToString(), UI_HitLable.LABELTYPE.LABELTYPE_HIT);

        FireSoundCheck();

    }

    

    void OnDrawGizmos()
    {
        Gizmos.DrawWireSphere(this.transform.position, this.Range_Max);
    }
}
