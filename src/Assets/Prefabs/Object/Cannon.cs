/*
 * Straight-flying shell that takes its texture from its tag. When it hits a collider with a
 * different tag it explodes, damages each collider carrying a Unit within explotionRange, and
 * disables itself.
 */
using UnityEngine;

public class Cannon : Bullet
{
    public bool IsShake = false;

	public static int Bulletnum = 0;

	static public Texture AllyCannon;
	static public Texture EnemyCannon;
	/// <summary>
	/// Starts inactive; the two textures are static, so they are loaded once and shared by every
	/// shell.
	/// </summary>
	void Awake()
	{
        gameObject.SetActive(false);
	
		if(AllyCannon == null)
			AllyCannon = Manager_Instance.Instance.LoadTexture("Mesh/Object/Ob_Bu_013");
		if(EnemyCannon == null)
			EnemyCannon = Manager_Instance.Instance.LoadTexture("Mesh/Object/Ob_Bu_012");
	}
	
	void Update () 
    {

        //global에서 local 기준으로
        //외부에서는 SetActive(false)만 해주면 된다.
        float dist = moveSpeed * Time.deltaTime;
        transform.Translate(0, 0, dist);
        moveDistance -= dist;

        if (moveDistance <= 0)
        {
            // Resets the range so the next activation again flies 400 units.
            moveDistance = 400;
            gameObject.SetActive(false);
        }
	}

	void OnEnable()
	{
		if(tag == "Enemy")
		{
        	transform.FindChild("Ob_Bu_001").gameObject.GetComponent<Renderer>().material.mainTexture = EnemyCannon;
		}
		else
			transform.FindChild("Ob_Bu_001").gameObject.GetComponent<Renderer>().material.mainTexture = AllyCannon;

        base.OnEnable();
    }

    void OnTriggerEnter(Collider col)
    {
        // Contacts with the same tag are ignored, so shells pass through their own side.
        if (tag == col.tag)
            return;

        if (IsShake == true)
        {
            CameraShake.IsShake = true;

            Manager_Instance.Instance.StartEffect("Ef_S_Bom_001", transform);
        }
        else
            SetExplosionEffect();


        Collider[] colArr = Physics.OverlapSphere(transform.position, explotionRange);

        for (int i = 0; i < colArr.Length; ++i)
        {
            if (colArr[i].GetComponent<Unit>())
            {
                SetDamage(colArr[i].gameObject, damage, BulletState);
            }
        }

        gameObject.SetActive(false);
        
        // The sound is chosen by the tag of what was hit.
        if(col.tag == "Ally")
        	Manager_Sound.Instance.ElseEffectStart("So_Pt_Hit_001");
		else
			Manager_Sound.Instance.ElseEffectStart("So_Un_Aid_0001_Hit_001");
    }
}
