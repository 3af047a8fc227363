/*
 * Drives a two-step rating popup. Enabling it shows step1; YES moves on to step2. NO and RateUs
 * mark the user as rated, hide the popup and save. Later only hides it. Each choice is reported as
 * an analytics event.
 */
using UnityEngine;

public class RateMessage : MonoBehaviour 
{
    public GameObject step1,step2;

	// Use this for initialization
	void Start () 
	{
	
	}

    void OnEnable()
    {
        AndroidGoogleAnalytics.instance.SendView("RATE US");
        step1.SetActive(true);
        step2.SetActive(false);
    }

	
	void Update () 
	{
	
	}

    public void YES()
    {
        AndroidGoogleAnalytics.instance.SendEvent("Popup", "RateUs", "YES");
        step1.SetActive(false);
        step2.SetActive(true);
    }

    public void NO()
    {
        AndroidGoogleAnalytics.instance.SendEvent("Popup", "RateUs", "NO");
        // Declining also counts as rated, and SaveData below persists that flag.
        UserData.isRated = true;
        step1.SetActive(false);
        step2.SetActive(false);
        gameObject.SetActive(false);
        UserData.Instance.SaveData();
    }


    public void RateUs()
    {
        AndroidGoogleAnalytics.instance.SendEvent("Popup", "RateUs", "RateNow");
        UserData.isRated = true;
        Application.OpenURL("market://details?id=com.mimeza.schoolbusdriving");
        gameObject.SetActive(false);
        UserData.Instance.SaveData();
    }

    /// <summary>
    /// Unlike NO and RateUs, leaves isRated unchanged and saves nothing.
    /// </summary>
    public void Later()
    {
        AndroidGoogleAnalytics.instance.SendEvent("Popup", "RateUs", "Later");
        gameObject.SetActive(false);
    }
}
