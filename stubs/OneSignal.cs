// Stand-in for the OneSignal push service: keeps the game's handler, and Deliver plays the push server.
using System;
using System.Collections.Generic;
using UnityEngine;

public class OneSignal
{
    static Action<string, Dictionary<string, object>, bool> handler;

    public static void Init(string appId, string googleProjectNumber, Action<string, Dictionary<string, object>, bool> notificationHandler)
    {
        handler = notificationHandler;
        Debug.Log("OneSignal registered " + appId);
    }

    public static void Deliver(string message, Dictionary<string, object> additionalData, bool isActive)
    {
        handler(message, additionalData, isActive);
    }
}
