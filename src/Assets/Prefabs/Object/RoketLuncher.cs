using UnityEngine;

// 다연장 로켓 (Turret_RoketLuncher) : Roket 처럼 날아가 터진다. 프리팹의 Homming 이 가장 가까운 상대편 유닛을 찾아 쫓는다.
public class RoketLuncher : Roket
{
	public static new int Bulletnum = 0;
}
