/*
 * Clears the reward state on each start, then registers HandleNotification with OneSignal to
 * receive push messages. When a notification arrives while isActive is false and carries data, a
 * "discount" value is parsed into the "FreeCoin" preference and kept in extraMessage, which is
 * shared static state.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class PushNotificationManager : MonoBehaviour
{

    public static bool gotFreeCoins;
    // Use this for initialization
    void Start()
    {
        gotFreeCoins = false;
        extraMessage = null;
        // Reset before Init, so any reward saved from an earlier session is dropped and only a
        // notification handled after this point can set one.
        PlayerPrefs.SetInt("FreeCoin",0);
        OneSignal.Init("YOUR_ONESIGNAL_APP_ID", "YOUR_GOOGLE_PROJECT_NUMBER", HandleNotification);
    }
    static string extraMessage = null;

    private static void HandleNotification(string message, Dictionary<string, object> additionalData, bool isActive)
    {
        print("GameControllerExample:HandleNotification");
        print(message);

        AndroidGoogleAnalytics.instance.SendEvent("Notification", "Receieved", isActive.ToString());

        // Notifications with isActive true, or without data, are only logged and reported.
        if (!isActive && additionalData != null)
        {
            // "discount" is checked first, so it wins over "actionSelected"; for example,
            // "discount" = "50" stores 50 under "FreeCoin".
            if (additionalData.ContainsKey("discount"))
            {
                extraMessage = (string)additionalData["discount"];
                int value = int.Parse((string)additionalData["discount"]);
                PlayerPrefs.SetInt("FreeCoin",value);
            }
            else if (additionalData.ContainsKey("actionSelected"))
            {
                extraMessage = "Pressed ButtonId: " + additionalData["actionSelected"];
            }
        }
    }


}
