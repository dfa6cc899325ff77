/*
 * Static helpers for Facebook app events and the store's rating page. Activation initializes the
 * SDK first when it is not ready, and the level event carries the level number as its Level
 * parameter.
 */
using System.Collections.Generic;
using UnityEngine;
using Facebook.Unity;

public class Utility
{
    public static void startFBEvent()
    {
        if (FB.IsInitialized)
        {
            FB.ActivateApp();
        }
        else
        {
            FB.Init(FB.ActivateApp);
        }
    }

    public static void LogAchievedLevelEvent(int level)
    {
        FB.LogAppEvent("AchievedLevel", null, new Dictionary<string, object>() { { "Level", level } });
    }

    public static void onRateButtonPressed()
    {
        Application.OpenURL("market://details?id=" + Application.identifier);
    }
}
