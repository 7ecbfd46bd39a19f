/*
 * Hit-scan turret: each frame with StateFire set, it scans a sphere of Range_Max for the first
 * collider on layer "EnemyAir" that has a Unit and calls Fire. FireProcess runs inside that call,
 * so it uses the FireTarget just found.
 */
using UnityEngine;

public class Turret_AntiAir : Turret
{
	private GameObject FireTarget;
	public int targetlayer;

    protected void Awake()
    {
        base.Awake();
    }
	
	void Start()
	{
		if ( LayerMask.LayerToName(gameObject.layer) == "Ally" ) 
		{
			targetlayer = LayerMask.NameToLayer("Enemy");
		}
		else
		{
			targetlayer = LayerMask.NameToLayer("Ally");
		}		
	}

    void Update()
    {
		
		if( StateFire )
		{
			Collider[] targets = Physics.OverlapSphere (transform.position, Range_Max);
			for(int i=0;i<targets.Length; i++)
			{
				string str = LayerMask.LayerToName(targets[i].gameObject.layer);
				if ( str == "EnemyAir")
				{
					FireTarget = targets[i].gameObject;
					// Colliders without a Unit are skipped so FireProcess always has a component
					// to damage.
					if (FireTarget.GetComponent<Unit>() == null)
						continue;
					Fire ();		
					break;
				}
			}
			
		}
    }

    protected override void FireProcess()
    {
		AnimFire = true;
		Manager_Instance.Instance.StartEffectBullet ("Ef_Atk_005", FireTarget.transform.position-transform.position, transform.parent.tag, transform);
		Manager_Instance.Instance.StartEffect("Ef_Atk_001", transform);
		// Zeroing y keeps the turret facing horizontally after each shot.
		transform.forward = new Vector3(transform.forward.x, 0 , transform.forward.z);
         // Damage is applied directly; the effect bullet above is visual only.
         FireTarget.GetComponent<Unit>().HaveDamage(powerDamage + increasepowerDamage);
         Manager_Instance.Instance.manager_ngui.InstanceHitLable(FireTarget, (powerDamage + increasepowerDamage).ToString(), UI_HitLable.LABELTYPE.LABELTYPE_HIT);
		FireSoundCheck();
	}
	void OnDrawGizmos() {
        Gizmos.DrawWireSphere(transform.position, Range_Max);
    }
	
}
