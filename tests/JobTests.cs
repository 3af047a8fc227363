using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

// Scripts and stand-ins keep static state, so all tests stay in this class and run in turn.
public class JobTests : IDisposable
{
    StringWriter output = new StringWriter();
    TextWriter console = Console.Out;
    List<GameObject> built = new List<GameObject>();
    Dictionary<string, GameObject> menus;

    public JobTests()
    {
        // Each test gets a fresh folder, so UserData never reads a file saved by another test.
        Application.persistentDataPath = Directory.CreateTempSubdirectory().FullName;
        Console.SetOut(output);
        menus = Build();
    }

    public void Dispose()
    {
        // This runs every built script's OnDisable before the next test builds new objects.
        foreach (GameObject obj in built)
        {
            obj.SetActive(false);
        }
        Console.SetOut(console);
    }

    Dictionary<string, GameObject> Build()
    {
        Dictionary<string, GameObject> all = Example.Build();
        built.AddRange(all.Values);
        return all;
    }

    bool On(string name)
    {
        return menus[name].activeSelf;
    }

    int Logged(string text)
    {
        // It counts occurrences: "x a x" split on "x" gives three parts, so two.
        return output.ToString().Split(text).Length - 1;
    }

    bool Saved()
    {
        return File.Exists(Application.persistentDataPath + GameConstants.fileName);
    }

    [Fact]
    public void VehicleMenuShowsCoinsAndOnlyTheChosenModel()
    {
        UserData.totalCoins = 700;
        UserData.currentVehicle = 2;
        menus["VehicleMenu"].SetActive(true);
        Assert.Equal("700", menus["Coins"].GetComponent<UILabel>().text);
        Assert.True(On("Vehicle2") && On("LockVehicle") && !On("Vehicle0") && !On("Vehicle1"));
        // Vehicle 2 is still locked here, so its lock and price show.
        Assert.Equal("$1500", menus["Price"].GetComponent<UILabel>().text);

        menus["VehicleMenu"].SendMessage("ShowVehicle", 0);
        Assert.True(On("Vehicle0") && !On("Vehicle2") && !On("LockVehicle"));

        // It throws past the last vehicle, yet leaves no vehicle shown.
        Assert.Throws<IndexOutOfRangeException>(() => menus["VehicleMenu"].SendMessage("ShowVehicle", 3));
        Assert.False(On("Vehicle0") || On("Vehicle1") || On("Vehicle2"));
    }

    [Fact]
    public void RatePopupOpensAtStepOneAndOnlyNoAndRateNowMarkItRated()
    {
        UserData.isRated = false;
        GameObject rateUs = menus["RateUs"];
        rateUs.SetActive(true);
        rateUs.SendMessage("YES");
        Assert.True(On("RateStep2") && !On("RateStep1"));
        rateUs.SendMessage("Later");
        // Later closes the popup without marking it rated or saving.
        Assert.False(On("RateUs") || UserData.isRated || Saved());

        rateUs.SetActive(true);
        Assert.True(On("RateStep1") && !On("RateStep2"));
        rateUs.SendMessage("NO");
        Assert.True(UserData.isRated && Saved() && !On("RateUs"));

        UserData.isRated = false;
        File.Delete(Application.persistentDataPath + GameConstants.fileName);
        rateUs.SetActive(true);
        rateUs.SendMessage("RateUs");
        Assert.True(UserData.isRated && Saved() && !On("RateUs"));
        Assert.Equal(1, Logged("OpenURL market://"));
    }

    [Fact]
    public void PushDiscountSetsFreeCoinOnlyWhenTappedInBackground()
    {
        Dictionary<string, object> data = new Dictionary<string, object>();
        data["discount"] = "500";
        OneSignal.Deliver("hi", data, true);
        // A push that arrives while the app is active leaves FreeCoin unset.
        Assert.Equal(0, PlayerPrefs.GetInt("FreeCoin"));
        OneSignal.Deliver("hi", data, false);
        Assert.Equal(500, PlayerPrefs.GetInt("FreeCoin"));

        data["discount"] = "lots";
        // A discount that is not a number throws and keeps the earlier value.
        Assert.Throws<FormatException>(() => OneSignal.Deliver("hi", data, false));
        Assert.Equal(500, PlayerPrefs.GetInt("FreeCoin"));
        Build();
        // A new build sets FreeCoin back to zero.
        Assert.Equal(0, PlayerPrefs.GetInt("FreeCoin"));
    }

    [Fact]
    public void FirstInterstitialShowsItselfAndLaterOnesWaitForShowInterstitial()
    {
        // The orientation must parse as an int.
        Assert.Throws<FormatException>(() => Tapdaq.ServeInterstitial("portrait"));
        Tapdaq.ServeInterstitial("1");
        Tapdaq.ServeInterstitial("1");
        // Only the first ad shows itself, and the second waits.
        Assert.Equal(1, Logged("has shown an interstitial"));
        menus["Tapdaq"].SendMessage("ShowInterstitial");
        Assert.Equal(2, Logged("has shown an interstitial"));

        Build()["Tapdaq"].SetActive(false);
        Tapdaq.ServeInterstitial("1");
        Assert.Equal(2, Logged("has shown an interstitial"));
    }

    [Fact]
    public void NativeAdWithImageFillsBothMenusAndSendsOneImpression()
    {
        Tapdaq.ServeNative("0", "0", "1", null);
        menus["Tapdaq"].SendMessage("ShowNativeAdPopup");
        // Without an image, neither the slot nor the popup shows.
        Assert.False(On("VehicleMenuAd") || On("TapDaqPopup"));

        Texture2D image = new Texture2D(320, 50);
        Tapdaq.ServeNative("0", "0", "1", image);
        Tapdaq.ServeNative("0", "0", "1", new Texture2D(10, 10));
        Assert.True(On("VehicleMenuAd"));
        Assert.Same(image, menus["VehicleMenuAd"].GetComponent<UI2DSprite>().sprite2D.texture);
        Assert.Same(image, menus["MainMenuAd"].GetComponent<UI2DSprite>().sprite2D.texture);
        // The second ad changes neither sprite and sends no second impression.
        Assert.Equal(1, Logged("Tapdaq impression"));

        menus["Tapdaq"].SendMessage("ShowNativeAdPopup");
        Assert.True(On("TapDaqPopup"));
        menus["Tapdaq"].SendMessage("ExitNativeAd");
        menus["Tapdaq"].SendMessage("SendNativeClick");
        Assert.False(On("TapDaqPopup"));
        // Unit 0 is fullscreen, and the click still counts after the popup has closed.
        Assert.Equal(1, Logged("Tapdaq click fullscreen"));

        menus = Build();
        Tapdaq.ServeNative("1", "0", "1", image);
        Assert.True(On("VehicleMenuAd"));
        // Unit 1 is banner, so only the vehicle menu's slot is filled.
        Assert.Null(menus["MainMenuAd"].GetComponent<UI2DSprite>().sprite2D);
    }

    [Fact]
    public void SavedDataIsReadAtTheNextStart()
    {
        UserData.totalCoins = 1234;
        UserData.Instance.SaveData();
        UserData.totalCoins = 0;
        Build();
        Assert.Equal(1234, UserData.totalCoins);
    }
}
