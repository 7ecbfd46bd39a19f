using UnityEngine;
using System.Collections.Generic;

// 다연장 로켓 (Turret_RoketLuncher) : 스스로 가장 가까운 상대편 유닛을 찾아 (Homming.FindTarget 처럼) 쫓아가고,
// 부딪히면 Roket 처럼 터진다.
public class RoketLuncher : Bullet
{
	public static int Bulletnum = 0;

	public float rotSpeed = 180f;

	private GameObject targetobject = null;
	private float startDistance;
	private bool IsLaunch = false;

	void Awake()
	{
		startDistance = moveDistance;
	}

	void OnEnable()
	{
		moveDistance = startDistance;
		targetobject = null;
		IsLaunch = false;

		base.OnEnable();
	}

	void Update ()
	{
		if (IsLost(targetobject))
			FindTarget();

		if (targetobject != null)
		{
			Vector3 dirToTarget = (targetobject.transform.position - transform.position).normalized;

			// 발사 순간에는 목표를 바로 향한다.
			if (IsLaunch == false)
			{
				transform.forward = dirToTarget;
			}
			else
			{
				float angle = Mathf.Acos(Mathf.Clamp(Vector3.Dot(transform.forward, dirToTarget), -1, 1)) * Mathf.Rad2Deg;
				float rotationSpeed = rotSpeed * Time.deltaTime;

				if (angle <= rotationSpeed)
					transform.forward = dirToTarget;
				else
					transform.forward = Vector3.Slerp(transform.forward, dirToTarget, rotationSpeed / angle);
			}
		}
		IsLaunch = true;

		// 현재 프레임에서의 총알 이동 변위
		float moveStep = moveSpeed * Time.deltaTime;
		transform.Translate(0, 0, moveStep);
		moveDistance -= moveStep;
		if (moveDistance <= 0.0f)
		{
			gameObject.SetActive(false);
		}
	}

	void FindTarget()
	{
		targetobject = null;

		List<Objects> objectList = Manager_Instance.Instance.GetList(LayerMask.LayerToName(gameObject.layer) == "Ally" ? "Enemy" : "Ally");
		if (objectList == null)
			return;

		for (int i = 0; i < objectList.Count; i++)
		{
			if (IsLost(objectList[i].gameObject))
				continue;

			if (targetobject == null ||
			    (targetobject.transform.position - transform.position).sqrMagnitude >
			    (objectList[i].transform.position - transform.position).sqrMagnitude)
			{
				targetobject = objectList[i].gameObject;
			}
		}
	}

	bool IsLost(GameObject target)
	{
		if (target == null || !target.activeInHierarchy)
			return true;

		Unit unit = target.GetComponent<Unit>();
		return unit == null || !unit.UnitInfo.IsLive;
	}

	void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.layer == gameObject.layer || !col.GetComponent<Unit>())
			return;

		SetExplosionEffect();

		SetDamage(col.gameObject, damage, BulletState);

		Collider[] targets = Physics.OverlapSphere(transform.position, explotionRange);
		for (int i = 0; i < targets.Length; i++)
		{
			if (targets[i].GetComponent<Unit>())
			{
				SetDamage(targets[i].gameObject, damage, BulletState);
			}
		}

		Manager_Sound.Instance.ElseEffectStart("So_Un_Aid_0001_Hit_001");
		gameObject.SetActive(false);
	}
}
