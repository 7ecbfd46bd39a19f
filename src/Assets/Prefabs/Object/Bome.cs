/*
 * Bomb that turns downward as it flies and, on any trigger contact, disables itself, shakes the
 * camera, spawns an explosion effect and damages each collider carrying a Unit within its own
 * three-unit radius.
 */
using UnityEngine;

public class Bome : Bullet
{
	public static int Bulletnum = 0;
    float explotionRange = 3.0f;

    public bool IsSountinit = false;
		
	void OnEnable()
	{
		base.OnEnable();
		// The first enable only sets the flag, so the sound plays from the second activation on.
		if(IsSountinit == false)
		{
			IsSountinit = true;
			return;
		}
		Manager_Sound.Instance.ElseEffectStart("So_Un_Aid_0002_Mov");
	}
	
	void Start () 
	{
	
	}
	
	void Update () 
    {
        float dist = moveSpeed * Time.deltaTime;
        transform.Translate(0, 0, dist, Space.Self);
        moveDistance -= dist;


        // Turns the heading 10% of the way toward straight down each frame.
        if (transform.forward != Vector3.down)
            transform.forward = Vector3.Slerp(transform.forward, Vector3.down, 0.1f);

		if(moveDistance <= 0)
		{
            gameObject.SetActive(false);
            // Later flights get 200 units, not the 400 inherited for the first one.
            moveDistance = 200;
		}
	}

    void OnTriggerEnter(Collider col)
	{
        CameraShake.IsShake = true;

        gameObject.SetActive(false);
        Manager_Instance.Instance.StartEffect("Ef_S_Bom_002", transform);

        Collider[] colArr = Physics.OverlapSphere(transform.position, explotionRange);

        for (int i = 0; i < colArr.Length; ++i)
        {
            if (colArr[i].GetComponent<Unit>())
            {
                SetDamage(colArr[i].gameObject, damage, BulletState);
            }
        }

        Manager_Sound.Instance.ElseEffectStart("So_Un_Aid_0001_Hit_002");
    }
}
