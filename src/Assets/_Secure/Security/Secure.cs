using UnityEngine;

/// <summary>
/// 보안위해 뭔가 하고 싶으면 이 스크립트에 추가하면 됩니다. (어떤 단계에서 후킹이 필요하면 추가로 만들어도 됨)
/// </summary>
public struct Secure
{
	static private bool s_popupOpened = false;
	
	internal static void ProblemDetected(string message)
	{
		Debug.LogError ("[Secure.ProblemDetected] 보안에 문제가 발생 했습니다. Message=" + message);

		// Freezes everything driven by scaled time.
		Time.timeScale = 0;

		OpenSecurePopup();
	}

	/// <summary>
	/// 보안키 위변조 감지 시.
	/// 실제로 해킹이라기보다는, 해킹/크랙이 필요하지만 시리얼 번호가 타인의 것일 가능성이 존재
	/// </summary>
	private static void OpenSecurePopup()
	{
		// Static, so this opens at most once per run.
		if (s_popupOpened == false)
		{


			s_popupOpened = true;
		}
	}
}
