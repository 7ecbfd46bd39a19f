/*
 * Moves a pooled rocket forward along its local z until its 400-unit travel budget runs out, reset
 * on every enable. Awake deactivates it so it waits in the pool. On any trigger contact it plays
 * an explosion, damages the struck Unit and each Unit within explotionRange, plays a hit sound and
 * turns off.
 */
using UnityEngine;

public class Roket : Bullet
{
    private LookTarget looktarget;
    public static int Bulletnum = 0;
    
	void OnEnable()
	{
        moveDistance = 400f;
	}
	
    void Awake()
    {
        looktarget = GetComponentInChildren<LookTarget>();
        gameObject.SetActive(false);
    }
	
	// Update is called once per frame
	void Update ()
    {
        // 현재 프레임에서의 총알 이동 변위
        float moveStep = moveSpeed * Time.deltaTime;
        transform.Translate(0, 0, moveStep);
        // With moveSpeed 20 the budget of 400 lasts 20 seconds before the rocket switches off.
        moveDistance -= moveStep;
        if (moveDistance <= 0.0f)
        {
            gameObject.SetActive(false);
        }
	}
    void OnTriggerEnter(Collider col)
    {
        SetExplosionEffect();

        if(col.GetComponent<Unit>()) 
        {
            SetDamage(col.gameObject, damage, BulletState);
        }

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
