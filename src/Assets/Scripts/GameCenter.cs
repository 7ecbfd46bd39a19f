/*
 * Connects the game to Google Play Games. Awake activates the platform as Unity's Social backend,
 * Start signs the local user in, and the static methods post a score to a leaderboard or open the
 * leaderboard screen. Each outcome is written as a status message into the shared static str.
 */
using GooglePlayGames;
using UnityEngine;
using UnityEngine.SocialPlatforms;

public class GameCenter : MonoBehaviour
{
    void Awake()
    {
        GPGSActivate();
    }

    static string str = string.Empty;

    private static System.Action<bool> leader;
    private static System.Action<bool> score;

    void Start()
    {
        // Runs after Awake, so the Play Games platform is already active when authentication
        // begins.
        Social.localUser.Authenticate((bool success) =>
        {
            if (success)
            {
                ///로그인 성공시 Login 텍스트의 text에 "Login 성공 !!" 이라고 표시
                str = "Login 성공 !!";
            }
            else
            {
                ///로그인 실패시 Login 텍스트의 text에 "Login Fail" 이라고 표시
                str = "Login Fail !!";
            }
        });
    }

    public static void SendBoardScore(int _score)
    {
        // Posts the raw int to the leaderboard named by the ID string; success or failure only
        // changes str.
        Social.ReportScore(_score, "YOUR_LEADERBOARD_ID", (bool success) =>
        {
            if (success)
            {
                
                str = "값 갱신 성공!";
            }
            else
            {
                
                str = "값 갱신 실패!";
            }
        });
    }

    ///"GPGS 리더보드" 버튼을 누르면 실행됨.
    public static void ShowLeaderBoard()
    {
        Social.ShowLeaderboardUI();
        str = "리더보드 켜져야함";
    }

    public void GPGSActivate()
    {
        GooglePlayGames.PlayGamesPlatform.Activate();
    }
}
