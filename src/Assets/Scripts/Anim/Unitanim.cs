using UnityEngine;

/// <summary>
/// 유닛 애니메니션을 쉽게 조작 할 수 있도록 만든 스크립트 입니다.
/// 설명 : 예)playAnim("AnimationName")을 한줄
///        추가하시면 됩니다.
/// </summary>
[RequireComponent(typeof(Animation))]
public class Unitanim : MonoBehaviour 
{
	private Animation charAnim;// 갖고있는 Animation을 가져옵니다.

    public  Unitanim()
    {
    }

	void Awake()
	{
		// Caches the Animation once; RequireComponent guarantees this object has one.
		charAnim = GetComponent<Animation>();//Animation을 가져오기
	}

	public void playAnim(string AnimName)
	{
		charAnim.Play(AnimName);//애니메이션 Play
	}
}
