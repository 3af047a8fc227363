// Stand-in for the Tapdaq ad network: the events and calls the game uses; ServeInterstitial and
// ServeNative play its server.
using System;
using UnityEngine;

public class TapdaqNativeAd
{
    public Tapdaq.TDNativeAdUnit adUnit;
    public Texture2D creativeImage;
}

public class Tapdaq
{
    public enum TDOrientation { }
    public enum TDNativeAdUnit { fullscreen, banner }
    public enum TDNativeAdSize { }

    public static event Action willDisplayInterstitial = delegate { };
    public static event Action didDisplayInterstitial = delegate { };
    public static event Action didCloseInterstitial = delegate { };
    public static event Action didClickInterstitial = delegate { };
    public static event Action didFailToLoadInterstitial = delegate { };
    public static event Action hasNoInterstitialsAvailable = delegate { };
    public static event Action<string> hasInterstitialsAvailableForOrientation = delegate { };
    public static event Action didFailToLoadNative = delegate { };
    public static event Action hasNoNativeAdvertAvailable = delegate { };
    public static event Action<string, string, string> hasNativeAdvertsAvailableForAdUnit = delegate { };

    static bool interstitialReady;
    static TapdaqNativeAd nativeAd;

    public static void ServeInterstitial(string orientation)
    {
        interstitialReady = true;
        hasInterstitialsAvailableForOrientation(orientation);
    }

    public static void ShowInterstitial()
    {
        if (interstitialReady)
        {
            interstitialReady = false;
            willDisplayInterstitial();
            didDisplayInterstitial();
        }
        else
        {
            hasNoInterstitialsAvailable();
        }
    }

    public static void ServeNative(string adUnit, string adSize, string orientation, Texture2D image)
    {
        nativeAd = new TapdaqNativeAd();
        nativeAd.adUnit = (TDNativeAdUnit)int.Parse(adUnit);
        nativeAd.creativeImage = image;
        hasNativeAdvertsAvailableForAdUnit(adUnit, adSize, orientation);
    }

    public static TapdaqNativeAd GetNativeAd(TDNativeAdUnit adUnit, TDNativeAdSize adSize, TDOrientation orientation)
    {
        return nativeAd;
    }

    public static void SendNativeImpression(TapdaqNativeAd ad)
    {
        Debug.Log("Tapdaq impression " + ad.adUnit);
    }

    public static void SendNativeClick(TapdaqNativeAd ad)
    {
        Debug.Log("Tapdaq click " + ad.adUnit);
    }
}
