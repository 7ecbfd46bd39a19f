using UnityEngine;

// 깃발 파츠의 루트 표시용 컴포넌트.
// Manager_Instance.SetFlag1~3 이 FlagPoint 아래의 옛 깃발을 이 컴포넌트로 찾아 지운다.
public class LookTarget : MonoBehaviour
{
}
