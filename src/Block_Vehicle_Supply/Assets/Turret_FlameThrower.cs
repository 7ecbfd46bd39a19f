/*
 * Flamethrower turret that turns one Fire call into a burst of short-range damage projectiles.
 * FireProcess restarts FlameThrowerco, which plays a particle effect and, every HitIntarvalPerSec,
 * sends a pooled "Frame" projectile from a static list shared by all flamethrowers. The burst
 * lasts ContinueTime milliseconds, and Update stops the particles once the turret can fire again.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Turret_FlameThrower : Turret
{
	
	public float maxActiveTime = 0.0f;
	
	private float ActiveTime = 0.0f;
	private float BeforeTime = 0.0f;
	
	private float EffectiPerSec;
	private float EffectIntarvalPerSec = 0.1f;
	
	public float HitIntarvalPerSec = 0.25f;
	private float HitPerSec;
	
	private ParticleSystem FireEffect;
	
	public static System.Collections.Generic.List<Objects> BulletList ;

	// Use this for initialization
	void Awake()
    {
        base.Awake();
        if (BulletList == null)
        {
            BulletList = Manager_Instance.Instance.GetList("Frame");
        }

	}

	void Start()
	{
        EffectMake();

    }

	protected override void FireProcess()
	{
        // Stopping first keeps only one burst running per turret.
        StopCoroutine("FlameThrowerco");
        StartCoroutine("FlameThrowerco");
}
	
	private IEnumerator FlameThrowerco()
	{
        EffectMake();

        HitPerSec = 0.0f;

        maxActiveTime = fireInvervalTime;

        // ContinueTime is milliseconds: 1500 gives a 1.5 s burst.
        ActiveTime = ContinueTime * 0.001f;
        Manager_Sound.Instance.FireEffectStart("So_Pt_Tr_Atk_002");
		FireEffect.Play();
		
	    FireEffect.startSpeed = Range_Max;
		
		while(true)
		{
			float TimeDeltaPerFrame = Time.deltaTime;
			
			HitPerSec += TimeDeltaPerFrame;
			// At most one projectile per frame; subtracting rather than zeroing keeps the leftover
			// so the tick rate does not drift.
			if(HitPerSec > HitIntarvalPerSec)
			{
				if (StateDefanceignore)
					BulletList[ Frame.Bulletnum].GetComponent<Frame>().Defanceignore = true;
				// Falls back to the fixed state "State_00091" when no state index is set.
				if (BulletStateIndex == null || BulletStateIndex == "N/A" || BulletStateIndex == string.Empty)
					BulletList[Frame.Bulletnum].GetComponent<Frame>().BulletState = "State_00091";
				else
					BulletList[Frame.Bulletnum].GetComponent<Frame>().BulletState = BulletStateIndex;
                 BulletList[Frame.Bulletnum].transform.position = transform.position;
				BulletList[Frame.Bulletnum].transform.rotation = transform.rotation;
				BulletList[Frame.Bulletnum].GetComponent<Frame>().MoveDistacne = Range_Max;
                // Splits the full damage over the ticks in one fire interval: power 100 with a 1 s
                // interval and 0.25 s ticks gives 100 / 4 = 25 per projectile.
                BulletList[Frame.Bulletnum].GetComponent<Frame>().damage = (powerDamage + increasepowerDamage) / (maxActiveTime / HitIntarvalPerSec);
				BulletList[Frame.Bulletnum].GetComponent<Frame>().moveSpeed = BulletSpeed * 0.75f;
				BulletList[Frame.Bulletnum].gameObject.layer = this.gameObject.layer;
				BulletList[Frame.Bulletnum].gameObject.SetActive(true);

				if (BulletList.Count - 1 <= Frame.Bulletnum)
					Frame.Bulletnum = 0;
				else
					Frame.Bulletnum++;

				HitPerSec -= HitIntarvalPerSec;
			}
			
			BeforeTime = ActiveTime;
			ActiveTime -= TimeDeltaPerFrame;
			
			// Also ends when ActiveTime did not change, as when deltaTime is 0, so a frozen frame
			// cannot hold the loop open.
			if(ActiveTime < 0.0f || BeforeTime == ActiveTime)
			{
				break;
			}
			
			yield return null;
		}
		
		FireEffect.Stop();
    }
	
	void Update()
	{
		// bReadyFire turns true when the cooldown ends, so the flame is stopped at that point.
		if (bReadyFire == true)
		{
			FireEffect.Stop();
		}
	}
	
	/// <summary>
	/// Creates the particle effect only once, parents it to the turret and removes its
	/// EffectControl so the effect stays under this script's control.
	/// </summary>
	private void EffectMake()
	{
		if(FireEffect == null)
		{
			FireEffect = Manager_Instance.Instance.StartEffect("Ef_Atk_002", transform);
            FireEffect.transform.parent = this.transform;
            Destroy(FireEffect.GetComponent<EffectControl>());
			FireEffect.startSpeed = 20.0f;
			FireEffect.Stop();
		}
	}
}
