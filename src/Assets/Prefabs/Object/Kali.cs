using UnityEngine;

// 칼 자주포탄 (Turret_Karl) : 박격포탄처럼 목표가 있던 자리로 날아가 터지되, 더 크게 터진다 (화면 흔들림).
public class Kali : Mortal
{
	public static new int Bulletnum = 0;

	protected override void ExplosionEffect()
	{
		CameraShake.IsShake = true;
		Manager_Instance.Instance.StartEffect("Ef_S_Bom_001", transform);
	}
}
