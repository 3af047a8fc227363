// Stand-in for the Android Google Analytics plug-in: logs each event and view it is sent.
using UnityEngine;

public class AndroidGoogleAnalytics
{
    public static AndroidGoogleAnalytics instance = new AndroidGoogleAnalytics();

    public void SendEvent(string category, string action, string label)
    {
        Debug.Log("Analytics event " + category + " " + action + " " + label);
    }

    public void SendView(string screen)
    {
        Debug.Log("Analytics view " + screen);
    }
}
