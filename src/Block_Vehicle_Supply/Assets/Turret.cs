/*
 * Abstract base for turrets that gates firing behind a cooldown. Callers invoke Fire, which runs
 * the subclass's FireProcess only when bReadyFire and StateFire are both true, then clears
 * bReadyFire and starts RefireReadyCo to set it again after fireInvervalTime. SetFireInvaliTime
 * derives that interval and pushes the range limits to the parent's LookTarget2.
 */
using UnityEngine;
using System.Collections;

public abstract class Turret : MonoBehaviour
{

    protected LookTarget2 lookTarget;
    public string Turret_IndexId;

    public float firePerSec = 1.0f;
    public float powerDamage = 10;

    public float increasefirePerSec;
    public float increasepowerDamage;
    public float increaseshotRange;
   
    public float Range_Min = 5.0f;
    public float Range_Max = 40.0f;
    public int ContinueTime;
    public float BulletSpeed = 20.0f;
    public float increasesBulletSpeed;
    public float ExplotionRange = 3.0f;
    public float increasesExplotionRange;

    public bool bReadyFire = true;
    public bool StateFire=true;

    protected abstract void FireProcess(); // 포탑 별 in 발사 코드

    protected float fireInvervalTime;
    private float fireDelta;

    protected string mBulletStateIndex;
    public bool StateDefanceignore;

    public bool AnimFire;
    public bool AnimIdle;

    public string SoundName1;
    public string SoundName2;

    public LookTarget2 getLookTarget { get { return lookTarget; } }

    public string BulletStateIndex
    {
        get { return mBulletStateIndex; }
        set { mBulletStateIndex = value; }
    }

    /// <summary>
    /// The parent must exist; the interval and ranges are set only when the parent has a
    /// LookTarget2, otherwise fireInvervalTime stays 0 until SetFireInvaliTime is called.
    /// </summary>
    protected void Awake()
    {       
// 발사 설정 초기화
        lookTarget = transform.parent.GetComponent<LookTarget2>();

        if(lookTarget != null)
        {
            SetFireInvaliTime();
   
        }
    }

    /// <summary>
    /// Disabling stops the cooldown coroutine, so the flag is re-armed here to avoid a turret that
    /// never fires again.
    /// </summary>
    void OnEnable()
    {
        bReadyFire = true;
    }

    public void Fire()
    {

        if (bReadyFire && StateFire)
        {
            FireProcess();

            bReadyFire = false;
            StartCoroutine("RefireReadyCo");
        }
    }

    void RefireReady()
    {
        bReadyFire = true;
    }

    IEnumerator RefireReadyCo()
    {
        yield return new WaitForSeconds(fireInvervalTime);

        bReadyFire = true;
    }

    public void SetFireInvaliTime() 
    {
        // Treats firePerSec as milliseconds between shots: firePerSec 1000 with increasefirePerSec
        // 200 gives 0.8 s.
        fireInvervalTime = 1.0f * (firePerSec - increasefirePerSec) * 0.001f;

        if (lookTarget != null)
        {
            lookTarget.MinFireRange = Range_Min;
            lookTarget.MaxFireRange = Range_Max + increaseshotRange;
        }
    }
    protected void FireSoundCheck()
    {
        Manager_Sound.Instance.FireEffectStart(SoundName1);
    }

}
