/*
 * Moves a projectile to a landing point fixed on its first Update and explodes it there or on
 * contact. The point is the target's position at that moment, or moveDistance ahead when there is
 * no target. On contact with a Unit of another layer it explodes early. The explosion passes each
 * Unit collider within explotionRange to SetDamage, then deactivates the object. Subclasses can
 * replace the visual through ExplosionEffect.
 */
using UnityEngine;

// 박격포탄 (Turret_Mortal) : 포구에서 목표가 있던 자리로 (목표가 없으면 앞으로 moveDistance 만큼) 날아가, 닿거나 상대편 유닛에 부딪히면 터진다.
public class Mortal : Bullet
{
	public static int Bulletnum = 0;

	public GameObject Target;

	private Vector3 TargetPosition;
	private bool IsLaunch = false;

	void OnEnable()
	{
		// Clearing the flag makes a reused shell fix a new landing point on its next first frame.
		IsLaunch = false;

		base.OnEnable();
	}

	void Update ()
	{
		// 포탑이 SetActive(true) 뒤에 위치와 목표를 넣으므로 첫 프레임에 낙하 지점을 정한다.
		if (IsLaunch == false)
		{
			IsLaunch = true;

			// The target's position is read only once, so the shell lands where the target was and
			// does not follow it.
			if (Target != null)
				TargetPosition = Target.transform.position;
			else
				TargetPosition = transform.position + transform.forward * moveDistance;
		}

		float dist = moveSpeed * Time.deltaTime;
		Vector3 toTarget = TargetPosition - transform.position;

		// Snapping when the point is within one frame's step prevents overshoot; at moveSpeed 20
		// and 0.05 s a frame the step is 1, so anything within 1 unit lands now.
		if (toTarget.magnitude <= dist)
		{
			transform.position = TargetPosition;
			Explosion();
			return;
		}

		transform.forward = toTarget.normalized;
		transform.Translate(0, 0, dist);
	}

	void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.layer == gameObject.layer || !col.GetComponent<Unit>())
			return;

		Explosion();
	}

	protected virtual void ExplosionEffect()
	{
		SetExplosionEffect();
	}

	void Explosion()
	{
		ExplosionEffect();

		Collider[] colArr = Physics.OverlapSphere(transform.position, explotionRange);

		for (int i = 0; i < colArr.Length; ++i)
		{
			if (colArr[i].GetComponent<Unit>())
			{
				SetDamage(colArr[i].gameObject, damage, BulletState);
			}
		}

		gameObject.SetActive(false);

		if (LayerMask.LayerToName(gameObject.layer) == "Ally")
			Manager_Sound.Instance.ElseEffectStart("So_Un_Aid_0001_Hit_001");
		else
			Manager_Sound.Instance.ElseEffectStart("So_Pt_Hit_001");
	}
}
