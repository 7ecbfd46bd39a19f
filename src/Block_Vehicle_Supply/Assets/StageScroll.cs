using UnityEngine;

// 바닥 스크롤. 전투가 시작되면 (SpawnInfo 가 StageChange 를 세움) 현재 스테이지를 받아 둔다 (MoveEffect 가 읽음).
// scrollSpeed 는 바닥이 탱크 쪽으로 흐르는 속도 : 자리를 잡은 유닛이 이 속도로 바닥과 함께 밀려온다 (Unit).
public class StageScroll : MonoBehaviour
{
	public static bool StageChange = false;
	public static int StageIndex = 0;
	public static float scrollSpeed = 5.0f;		// 바닥 위 오브젝트(Objects.Speed)와 같은 속도

	void Update()
	{
		if (StageChange)
		{
			StageIndex = SpawnInfo.StageIndex;
			StageChange = false;
		}
	}
}
