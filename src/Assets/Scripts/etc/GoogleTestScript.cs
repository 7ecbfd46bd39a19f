/*
 * Configures and activates Google Play Games, waits one second, then signs the user in. A failed
 * sign-in sets UI_LabelPopup.WarningNumber and puts the ranking button at depth -10. Every frame,
 * Update sets that button's depth to 10 or -10 depending on whether the local user has a name.
 */
using UnityEngine;
using System.Collections;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using System.Collections.Generic;

public class GoogleTestScript : MonoBehaviour
{
    private string mMsg = "AA";

    private void callA()
    {

    }

    private void callB()
    {

    }

    IEnumerator Start()
    {
        PlayGamesClientConfiguration config = new PlayGamesClientConfiguration.Builder().Build();

        // Initialize and activate the platform
        PlayGamesPlatform.InitializeInstance(config);
        PlayGamesPlatform.Activate();

        yield return new WaitForSeconds(1.0f);

        Social.localUser.Authenticate((bool success) =>
        {
            if (success)
            {
            }
            else
            {
                UI_LabelPopup.WarningNumber = 217;

                Manager_Instance.Instance.manager_ngui.RankingButton.depth = -10;
            }
            mMsg = Social.localUser.userName;
        });
    }

    void Update()
    {
        // An empty userName keeps the button at -10 every frame, overriding the depth set
        // elsewhere.
        if (Social.localUser.userName == string.Empty)
        {
            Manager_Instance.Instance.manager_ngui.RankingButton.depth = -10;
        }
        else
        {
            Manager_Instance.Instance.manager_ngui.RankingButton.depth = 10;
        }
    }

    void OnGUI()
    {
    }
}
