using UnityEngine;

// 유탄 (Turret_Grenade) : 박격포탄처럼 목표가 있던 자리로 (목표가 없으면 앞으로 moveDistance 만큼) 날아가 터진다.
public class Grenade : Mortal
{
	public static new int Bulletnum = 0;
}
