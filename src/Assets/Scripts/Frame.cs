/*
 * Pooled projectile that starts inactive and flies forward until 100 units of travel are spent,
 * then resets its budget and deactivates. Hitting a Unit shows a damage label.
 */
using UnityEngine;

public class Frame : Bullet {

	private float explotionRange = 3f;
	public static int Bulletnum =0;


	void Awake(){

		gameObject.SetActive (false);
		moveDistance = 100;
	}


	void Update () {
		float moveDist = moveSpeed * Time.deltaTime;
		transform.Translate(0, 0, moveDist);

		//이동거리를 줄임
		moveDistance -= moveDist;
			
		//이동거리가 0 이하일 때 총알의 활성을 false로 만든다.
		if(moveDistance <= 0)
		{
			moveDistance = 100;
			gameObject.SetActive(false);
		}


	
	}


	void OnTriggerEnter(Collider col)
	{
		if (col.GetComponent<Unit> ()) {  
			Manager_Instance.Instance.manager_ngui.InstanceHitLable (col.gameObject, damage.ToString(), UI_HitLable.LABELTYPE.LABELTYPE_HIT);

			// Damage is applied only when BulletState is null, empty or "N/A"; the hit label above
			// is shown either way.
			if ( BulletState == string.Empty || BulletState == "N/A" || BulletState == null){ 
				col.GetComponent<Unit> ().HaveDamage (damage);
			}
		}

	}





}
