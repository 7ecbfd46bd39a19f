/*
 * Base projectile holding speed, range, damage and a state string, with helpers that subclasses
 * call on impact. OnDisable clears the state and the defence flag, so a reused projectile starts
 * without them.
 */
using UnityEngine;

public class Bullet : Objects
{
    public TrailRenderer trailrender;
    protected string BulletStateIndex = null;

    public float moveSpeed = 20.0f;
    protected float moveDistance = 400f;

    public float damage = 10;
    public float explotionRange = 3;

    public Texture Skill_blue;
    public Texture Skill_orange;
    public Texture Skill_red;
    public Texture Skill_yellow;

    protected bool StateDefanceignore = false;

    public string BulletState
    {
        get { return BulletStateIndex; }
        set { BulletStateIndex = value; }
    }

    public float MoveDistacne
    {
        get { return moveDistance; }
        set { moveDistance = value; }
    }

    public bool Defanceignore
    {
        get { return StateDefanceignore; }
        set { StateDefanceignore = value; }
    }
    
    protected void OnEnable()
    {
        if (trailrender == null)
            trailrender = GetComponent<TrailRenderer>();

        // A trail is shown only when a state other than null or "N/A" is set before enabling.
        if (trailrender != null &&
            (BulletState == null || BulletState == "N/A"))
                trailrender.enabled = false;
    }


    /// <summary>
    /// Damage is applied only when the state is blank (empty, "n/a", "N/A" or null), through the
    /// defence-ignoring path when that flag is set. The hit label, with the damage rounded to a
    /// whole number, is shown in every case.
    /// </summary>
    protected void SetDamage(GameObject hitobject, float Damage, string State)
    {
        if (StateDefanceignore == true)
        {
            if (BulletState == string.Empty || BulletState == "n/a" || BulletState == "N/A" || BulletState == null)
                hitobject.GetComponent<Unit>().HaveDamageignoreDefance(damage);
        }
        else
        {
            if (BulletState == string.Empty || BulletState == "n/a" || BulletState == "N/A" || BulletState == null)
                hitobject.GetComponent<Unit>().HaveDamage(damage);
        }
        
        Manager_Instance.Instance.manager_ngui.InstanceHitLable(hitobject, damage.ToString("0"), UI_HitLable.LABELTYPE.LABELTYPE_HIT);
    }

    protected void SetExplosionEffect()
    {
        // Unlike SetDamage, an empty string or lowercase "n/a" gets no effect here.
        if (BulletState == "N/A" || BulletState == null)
            Manager_Instance.Instance.StartEffect("Ef_Hit_001", transform);
    }

    void OnDisable()
    {
        StateDefanceignore = false;
		BulletStateIndex = null;
	}
}
