/*
 * Fires a burst of pooled RoketLuncher projectiles, one every 0.1 seconds, with no targeting of
 * its own. Awake sets 0.25 shots per second and then calls the base Awake. Start resolves the
 * shared pool once. FireProcess starts RoketFireDelay, which spawns ContinueTime projectiles at
 * random offsets around the turret and advances the shared RoketLuncher.Bulletnum index after each
 * one.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Turret_RoketLuncher : Turret
{
    public static List<Objects> BulletList = null;
    /// <summary>
    /// Static scratch vector shared by every launcher. Each shot overwrites x and y before use, and
    /// z stays 0.
    /// </summary>
    private static Vector3 StartVector = new Vector3();
 
    public Turret_RoketLuncher()
    {

    }

    void Awake()
    {
        this.firePerSec = 0.25f;
        // firePerSec is already 0.25 when base.Awake runs.
        base.Awake();
    }

	// Use this for initialization
	void Start ()
    {
        if (BulletList == null)
        {
            BulletList = Manager_Instance.Instance.GetList("RoketLuncher");
        }
	}
	
	// Update is called once per frame
	void Update ()
    {
	}

    protected override void FireProcess()
    {
        StartCoroutine("RoketFireDelay");
    }

    private IEnumerator RoketFireDelay()
    {
   	 	// At least one projectile always fires: with ContinueTime 3 the loop spawns 3, and with 0
   	 	// or less it still spawns 1 before the check breaks.
   	 	int nowFire = this.ContinueTime;      
        while(true)
        {
            if (StateDefanceignore)
            {
                BulletList[RoketLuncher.Bulletnum].GetComponent<RoketLuncher>().Defanceignore = true;
            }

            int x = Random.Range(0,3);
            int y = Random.Range(0,2);

            // x becomes -1, 0 or 1 and y becomes 0 or 1, giving six spawn points; for example,
            // rolls 2 and 1 place the rocket at (+1, +1, 0) from the turret.
            StartVector.x = (x * 1) - 1;
            StartVector.y = y * 1;
            
             BulletList[RoketLuncher.Bulletnum].transform.position = this.transform.position+StartVector;
     
            // Damage here is powerDamage alone, while the radius includes its bonus.
            BulletList[RoketLuncher.Bulletnum].GetComponent<RoketLuncher>().damage = powerDamage;
            BulletList[RoketLuncher.Bulletnum].GetComponent<RoketLuncher>().moveSpeed = this.BulletSpeed;
            BulletList[RoketLuncher.Bulletnum].GetComponent<RoketLuncher>().explotionRange = this.ExplotionRange + increasesExplotionRange;
            BulletList[RoketLuncher.Bulletnum].gameObject.layer = this.gameObject.layer;
            BulletList[RoketLuncher.Bulletnum].gameObject.SetActive(true);

            if ((BulletList.Count - 1) <= RoketLuncher.Bulletnum)
            {
                RoketLuncher.Bulletnum = 0;
            }
            else
            {
                RoketLuncher.Bulletnum++;
            }

            nowFire--;
            if(nowFire <= 0)
            {
                break;
            }

            yield return new WaitForSeconds(0.1f);
        }
    }
}
