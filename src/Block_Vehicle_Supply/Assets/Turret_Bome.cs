/*
 * Fires pooled "Bome" projectiles. The list and the Bome.Bulletnum cursor are static, so all such
 * turrets share one pool, fetched by the first Start.
 */
using UnityEngine;

public class Turret_Bome : Turret
{
    public static System.Collections.Generic.List<Objects> BulletList;
    void Start()
    {
        if (BulletList == null)
        {
            BulletList = Manager_Instance.Instance.GetList("Bome");
        }
    }

    void Update()
    {
    }

    protected override void FireProcess()
    {
        if (StateDefanceignore)
			BulletList[ Bome.Bulletnum].GetComponent<Bome>().Defanceignore = true;

		BulletList[Bome.Bulletnum].gameObject.SetActive(true);
        BulletList[Bome.Bulletnum].transform.position = transform.position;
		BulletList[Bome.Bulletnum].transform.rotation = transform.rotation;
		BulletList[Bome.Bulletnum].GetComponent<Bome>().damage = powerDamage + increasepowerDamage;
		BulletList[Bome.Bulletnum].GetComponent<Bome>().explotionRange = ExplotionRange + increasesExplotionRange;
        BulletList[Bome.Bulletnum].GetComponent<Bome>().moveSpeed = BulletSpeed ;
        BulletList[Bome.Bulletnum].gameObject.layer = this.gameObject.layer;
        // Advances the shared cursor and wraps after the last slot: with 10 entries, index 9 goes
        // back to 0.
        if (BulletList.Count - 1 <= Bome.Bulletnum)
            Bome.Bulletnum = 0;
        else
            Bome.Bulletnum++;
    }
}
