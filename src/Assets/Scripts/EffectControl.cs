/*
 * Moves a particle effect forward by Speed per second each frame and destroys it six seconds after
 * Awake. On a trigger contact between an "Ally" and an "Enemy" tag, it destroys itself and starts
 * an "Ef_Hit_002" effect at its transform.
 */
using UnityEngine;



[RequireComponent(typeof(ParticleSystem))]

public class EffectControl : MonoBehaviour {

	ParticleSystem ps;
	public float Speed = 3;

	public bool SpaceWorld = true;


	void  Awake (){
		//자동 삭제
		Destroy(gameObject, 6);

		//캐쉬
		ps = GetComponent<ParticleSystem>();
	}

	void OnEnable () {
	}

	void  Update (){
		transform.Translate(0,0,Time.deltaTime * Speed, SpaceWorld ? Space.World : Space.Self);
	}

	void OnTriggerEnter(Collider col) 
	{
		if((tag == "Ally" && col.tag == "Enemy") || (tag == "Enemy" && col.tag == "Ally")){
			Destroy (gameObject);
			Manager_Instance.Instance.StartEffect("Ef_Hit_002",transform);
		}
	}
}
