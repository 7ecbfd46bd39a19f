/*
 * Runs a timed beam attack that damages every living unit in the Ally pool, wherever it is.
 * OnEnable resets the warm-up state and starts RefireReadyCo. Update counts down a 7-second delay
 * and then calls the inherited Fire every frame. FireProcess starts LaserFire, which spawns two
 * effects and waits 3 seconds. For the next 3.5 seconds it shakes the camera and hits every live
 * ally every 0.2 seconds. OnDisable destroys the two effect objects if they still exist.
 */
using UnityEngine;
using System.Collections;

public class Turret_Laser : Turret
{
    private float FirstFireTime = 7.0f;
    private bool IsFirstFire = false;
    private GameObject Laser1;
    private GameObject Laser2;

    public Turret_Laser()
    {
    }

    void OnEnable()
    {
        // Re-enabling restarts the full warm-up, because all three fields go back to their start
        // values.
        this.bReadyFire = false;
        this.IsFirstFire = false;
        this.FirstFireTime = 7.0f;

        this.StartCoroutine("RefireReadyCo");
    }

    void OnDisable()
    {
        if (Laser1 != null)
        {
            GameObject.Destroy(Laser1);
        }
        if (Laser2 != null)
        {
            GameObject.Destroy(Laser2);
        }
    }

    void Update()
    {
        if (IsFirstFire)
        {
            Fire();
        }
        else
        {
            // At 60 fps the 7 seconds drain in about 420 frames. The frame that crosses zero only
            // sets the flag, so Fire is first called on the next frame.
            if (this.FirstFireTime > 0)
            {
                this.FirstFireTime -= Time.deltaTime;
            }
            else
            {
                IsFirstFire = true;
            }
        }
    }

    protected override void FireProcess()
    {
        this.StartCoroutine("LaserFire");
    }

    private IEnumerator LaserFire()
    {
        Laser1 = Manager_Instance.Instance.StartEffectStatic("Boss_Attack", this.transform.position);
        // Subtracting (0,0,-10) adds 10 to z, so the second effect sits 10 units along +z from the
        // turret.
        Laser2 = Manager_Instance.Instance.StartEffectStatic("Beam", this.transform.position - new Vector3(0,0,-10));

        yield return new WaitForSeconds(3f);

        float AttackTime = 3.5f;
        float InvaliHitAttackTime = 0.2f;
        // Damage first lands about 0.2 s into the attack phase and then every 0.2 s, which gives
        // roughly 17 ticks within 3.5 s.
        float HitAttackTime = InvaliHitAttackTime;

        while (true)
        {
            // Shake is requested on every frame of the attack phase, including the frame that
            // breaks out.
            CameraShake.IsShake = true;

            AttackTime -= Time.deltaTime;
            HitAttackTime -= Time.deltaTime;

            if (AttackTime < 0)
            {
                break;
            }

            if (HitAttackTime < 0)
            {
                // Each live entry in the Ally pool takes powerDamage without increasepowerDamage.
                // It also gets one of two explosion effects offset up to 2 units in x and y, and
                // is moved 1 unit back along its local z.
                for (int i = 0; i < Manager_Instance.Instance.GetList("Ally").Count; i++)
                {
                    if (Manager_Instance.Instance.GetList("Ally")[i].GetComponent<Unit>().UnitInfo.IsLive)
                    {
                        Manager_Instance.Instance.GetList("Ally")[i].GetComponent<Unit>().HaveDamage(this.powerDamage);
                        if (Random.Range(0, 2) == 0)
                        {
                            Manager_Instance.Instance.StartEffectStatic("Ef_S_Bom_001", Manager_Instance.Instance.GetList("Ally")[i].transform.position + new Vector3(Random.Range(-2f, 2f), Random.Range(-2f, 2f), 0));
                        }
                        else
                        {
                            Manager_Instance.Instance.StartEffectStatic("Ef_S_Bom_002", Manager_Instance.Instance.GetList("Ally")[i].transform.position + new Vector3(Random.Range(-2f, 2f), Random.Range(-2f, 2f), 0));
                        }

                        Manager_Instance.Instance.GetList("Ally")[i].transform.Translate(0, 0, -1);
                    }
                }

                HitAttackTime = InvaliHitAttackTime;
            }

            yield return null;
        }
    }
}
