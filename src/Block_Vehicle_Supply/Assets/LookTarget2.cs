/*
 * Aims a turret mount and fires its turrets. Each frame, a mount under a live Unit keeps or picks
 * a target and turns toward it at up to rotSpeed degrees per second. Once aimed within one frame's
 * turn, it calls Fire on the Turret children bound to it. With no target it turns back to its
 * parent's forward. A target touched through Targeting, which sets every mount of the tank,
 * overrides automatic picking while it lives and is in range. Otherwise the nearest live opposing
 * unit in range is chosen and kept until lost or out of range.
 */
using UnityEngine;
using System.Collections.Generic;

// 포탑 마운트 : 목표를 정해 그쪽으로 돌고, 이 마운트에 걸린 포탑들(Turret.getLookTarget == this)의 Fire()를 부른다.
// 사거리는 포탑이 Turret.SetFireInvaliTime 에서 넣어준다. MaxFireRange 가 0 이면 거리 제한 없음 (보스 포, Unit.SetGuns).
public class LookTarget2 : MonoBehaviour
{
    /// <summary>
    /// A target nearer than MinFireRange is never used; a MaxFireRange of 0 or less removes the
    /// upper limit (see InFireRange).
    /// </summary>
    public float MinFireRange = 0f;
    public float MaxFireRange = 0f;

    public float rotSpeed = 180f;

    public GameObject targetobject = null;
    private GameObject pickobject = null;   // 터치로 지정한 목표 (UnitPick)

    private Vector3 dirToTarget;

    void OnDisable()
    {
        targetobject = null;
        pickobject = null;
    }

    void Update()
    {
        //유닛에 달리지 않은 마운트나 죽은 유닛은 쏘지 않는다.
        Unit owner = OwnerUnit();
        // With timeScale 0 the delta is 0, so a paused mount neither turns nor fires.
        if (Time.deltaTime <= 0 || owner == null || !owner.UnitInfo.IsLive)
            return;

        if (IsLost(pickobject))
            pickobject = null;

        // The automatic target is dropped when lost or out of range, while a live picked target is
        // kept even out of range and takes over again once it comes within range.
        if (IsLost(targetobject) || !InFireRange(targetobject))
            targetobject = null;

        if (pickobject != null && InFireRange(pickobject))
            targetobject = pickobject;
        else if (targetobject == null)
            FindTarget(owner.tag == "Ally" ? "Enemy" : "Ally");

        //타겟이 없을 경우 정면으로 돌아간다.
        if (targetobject == null)
        {
            if (transform.parent == null)
                return;

            // The dot product is clamped because float error can push it slightly past ±1, where
            // Acos would return NaN.
            float angle = Mathf.Acos(Mathf.Clamp(Vector3.Dot(transform.forward, transform.parent.forward), -1, 1)) * Mathf.Rad2Deg;
            float RotationSpeed = rotSpeed * Time.deltaTime;

            // Slerp by RotationSpeed / angle turns exactly RotationSpeed degrees; rotSpeed 180 at
            // 0.02 s gives 3.6°, so with 36° left the fraction is 0.1.
            if (angle <= RotationSpeed)
                transform.forward = transform.parent.forward;
            else
                transform.forward = Vector3.Slerp(transform.forward, transform.parent.forward, RotationSpeed / angle);
            return;
        }

        dirToTarget = targetobject.transform.position - transform.position;
        dirToTarget.Normalize();

        float angle2 = Mathf.Acos(Mathf.Clamp(Vector3.Dot(transform.forward, dirToTarget), -1, 1)) * Mathf.Rad2Deg;
        float rotationSpeed = rotSpeed * Time.deltaTime;

        // Fire is called on every frame the aim holds, not once per target.
        if (angle2 <= rotationSpeed)
        {
            transform.forward = dirToTarget;

            //조준 완료 : 포탑 발사
            //대공포는 스스로 공중 목표를 찾는다 (Turret_AntiAir.Update)
            Turret[] guns = GetComponentsInChildren<Turret>();
            for (int i = 0; i < guns.Length; i++)
            {
                // Turrets of nested mounts are also children, so the getLookTarget check keeps
                // them from firing on this mount's aim.
                if (guns[i].getLookTarget == this && !(guns[i] is Turret_AntiAir))
                    guns[i].Fire();
            }
        }
        else
        {
            transform.forward = Vector3.Slerp(transform.forward, dirToTarget, rotationSpeed / angle2);
        }
    }

    // 터치한 목표를 이 탱크의 모든 마운트에 넘긴다.
    public void Targeting(GameObject target)
    {
        Unit owner = OwnerUnit();
        // A mount with no Unit above it sets the mounts under its root instead.
        LookTarget2[] mounts = (owner != null ? owner.transform : transform.root).GetComponentsInChildren<LookTarget2>();
        for (int i = 0; i < mounts.Length; i++)
        {
            mounts[i].pickobject = target;
        }
    }

    // 반대편의 살아있는 유닛 중 사거리 안에서 가장 가까운 것
    void FindTarget(string targetTag)
    {
        List<Objects> objectList = Manager_Instance.Instance.GetList(targetTag);
        if (objectList == null)
            return;

        // The targetobject == null test takes the first candidate whatever nearest holds; this
        // relies on the caller clearing targetobject first. Squared distances skip the square root
        // and keep the same order.
        float nearest = 0;
        for (int i = 0; i < objectList.Count; i++)
        {
            GameObject unit = objectList[i].gameObject;
            if (IsLost(unit) || !InFireRange(unit))
                continue;

            //소녀는 터치로만 (UnitPick)
            if (unit.GetComponent<Soldier_Girl>())
                continue;

            float dist = (unit.transform.position - transform.position).sqrMagnitude;
            if (targetobject == null || dist < nearest)
            {
                targetobject = unit;
                nearest = dist;
            }
        }
    }

    bool IsLost(GameObject target)
    {
        if (target == null || !target.activeInHierarchy)
            return true;

        Unit unit = target.GetComponent<Unit>();
        // An object with no Unit counts as lost, so it is never kept as a target.
        return unit == null || !unit.UnitInfo.IsLive;
    }

    bool InFireRange(GameObject target)
    {
        float dist = Vector3.Distance(target.transform.position, transform.position);

        if (dist < MinFireRange)
            return false;

        return MaxFireRange <= 0 || dist <= MaxFireRange;
    }

    // 이 마운트가 달린 유닛
    Unit OwnerUnit()
    {
        // The search starts at the mount itself, so a Unit on the same object counts as the owner.
        Transform t = transform;
        while (t != null)
        {
            if (t.GetComponent<Unit>() != null)
                return t.GetComponent<Unit>();
            t = t.parent;
        }
        return null;
    }
}
