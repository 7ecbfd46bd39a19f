/*
 * Fires pooled "Cannon" shells from a static list shared by every instance, using the shared
 * Cannon.Bulletnum cursor, then plays "Take 001" on each Unitanim under the parent.
 */
using UnityEngine;

public class Turret_Direct : Turret
{
    public Unitanim[] AnimComponent;

    public static System.Collections.Generic.List<Objects> BulletList;


    void Awake()
    {
        base.Awake();
    }

    void Start()
    {
        AnimComponent = transform.parent.GetComponentsInChildren<Unitanim>();
        if (BulletList == null)
        {
            BulletList = Manager_Instance.Instance.GetList("Cannon");
        }
    }

    protected override void FireProcess()
    {
        if(StateDefanceignore)
            BulletList[Cannon.Bulletnum].GetComponent<Cannon>().Defanceignore = true;

        AnimFire = true;
		Manager_Sound.Instance.FireEffectStart("So_Pt_Tr_Atk_001");
        // Every field is set before SetActive(true), so the shell's enable code sees the new tag,
        // state, position and damage.
        BulletList[Cannon.Bulletnum].tag = tag;
        BulletList[Cannon.Bulletnum].GetComponent<Cannon>().BulletState = BulletStateIndex;
        BulletList[Cannon.Bulletnum].transform.position = transform.position;
		BulletList[Cannon.Bulletnum].transform.rotation = transform.rotation;
		BulletList[Cannon.Bulletnum].GetComponent<Cannon>().damage = powerDamage + increasepowerDamage;
		BulletList[Cannon.Bulletnum].GetComponent<Cannon>().explotionRange = ExplotionRange + increasesExplotionRange;
		// Speed is fixed at 20 here; BulletSpeed is not used.
		BulletList[Cannon.Bulletnum].GetComponent<Cannon>().moveSpeed = 20.0f;
		BulletList[Cannon.Bulletnum].GetComponent<Cannon>().IsShake = false;
        BulletList[Cannon.Bulletnum].gameObject.layer = this.gameObject.layer;
        BulletList[Cannon.Bulletnum].gameObject.SetActive(true);

        // Wraps the shared cursor to 0 after the last index, reusing the oldest shell.
        if (BulletList.Count - 1 <= Cannon.Bulletnum)
            Cannon.Bulletnum = 0;
        else
            Cannon.Bulletnum++;

        if (AnimComponent != null)
            for (int i = 0; i < AnimComponent.Length; i++)
            {
                {
                    AnimComponent[i].playAnim("Take 001");
                }
            }
    }
}
