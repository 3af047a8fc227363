// The start: does Unity's part. It builds the menus, then reads a tap or a server's event a line and
// prints what is shown.
using System;
using System.Collections.Generic;
using UnityEngine;

public class Example
{
    /// <summary>
    /// The size of each texture is printed only once an ad image has been set.
    /// </summary>
    public static Dictionary<string, GameObject> Build()
    {
        Dictionary<string, GameObject> all = new Dictionary<string, GameObject>();
        Make(all, "UserData", null).AddComponent<UserData>();
        AllMenus menus = Make(all, "AllMenus", null).AddComponent<AllMenus>();
        GameObject main = menus.mainmenu = Make(all, "MainMenu", null);
        MainMenuData mainMenu = main.AddComponent<MainMenuData>();
        mainMenu.TapDaqPopup = Make(all, "TapDaqPopup", main);
        mainMenu.TapDaqAd = Make(all, "MainMenuAd", main).AddComponent<UI2DSprite>();
        GameObject menu = menus.vehiclemenu = Make(all, "VehicleMenu", null);
        VehicleSelectionData vehicleMenu = menu.AddComponent<VehicleSelectionData>();
        for (int i = 0; i < vehicleMenu.vehicles.Length; i++)
        {
            vehicleMenu.vehicles[i] = Make(all, "Vehicle" + i, menu);
        }
        vehicleMenu.coinsLbl = Make(all, "Coins", menu).AddComponent<UILabel>();
        vehicleMenu.LockVehicle = Make(all, "LockVehicle", menu);
        // The price stands on the lock, so it hides with it.
        vehicleMenu.priceLbl = Make(all, "Price", vehicleMenu.LockVehicle).AddComponent<UILabel>();
        vehicleMenu.NotEnoughtCoinMsg = Make(all, "NotEnoughCoins", menu);
        vehicleMenu.TapdaqAd = Make(all, "VehicleMenuAd", menu).AddComponent<UI2DSprite>();
        GameObject rateUs = Make(all, "RateUs", null);
        RateMessage rate = rateUs.AddComponent<RateMessage>();
        rate.step1 = Make(all, "RateStep1", rateUs);
        rate.step2 = Make(all, "RateStep2", rateUs);
        Make(all, "PushNotifications", null).AddComponent<PushNotificationManager>();
        Make(all, "Tapdaq", null).AddComponent<TapdaqExample>();

        // Spaces around each name make it match whole: " Coins " is absent, though NotEnoughCoins
        // contains Coins.
        string hidden = " TapDaqPopup VehicleMenu NotEnoughCoins VehicleMenuAd RateUs ";
        foreach (GameObject obj in all.Values)
        {
            // Children of a hidden menu are switched on too, so they appear as soon as that menu
            // is shown.
            obj.SetActive(!hidden.Contains(" " + obj.name + " "));
        }
        return all;
    }

    // Objects wait inactive until their fields are filled, as in a loading scene.
    static GameObject Make(Dictionary<string, GameObject> all, string name, GameObject parent)
    {
        GameObject obj = new GameObject(name);
        obj.SetActive(false);
        obj.parent = parent;
        // Add throws on a repeated name, and names are the keys every command uses.
        all.Add(name, obj);
        return obj;
    }

    static void Main()
    {
        Dictionary<string, GameObject> all = Build();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            // An empty line gives no words, so Step fails on its first word and an error is
            // printed.
            string[] words = line.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            try
            {
                Step(all, words);
            }
            catch (Exception e)
            {
                Console.WriteLine("error: " + e.Message);
            }
            string shown = "shown:";
            foreach (GameObject obj in all.Values)
            {
                UILabel label = obj.GetComponent<UILabel>();
                UI2DSprite sprite = obj.GetComponent<UI2DSprite>();
                // Children of a hidden menu are not listed, though their own flag is on.
                if (obj.activeInHierarchy)
                {
                    shown += " " + obj.name + (label != null ? " '" + label.text + "'" : "");
                    if (sprite != null && sprite.sprite2D != null)
                    {
                        shown += " [" + sprite.sprite2D.texture.width + "x" + sprite.sprite2D.texture.height + "]";
                    }
                }
            }
            Console.WriteLine(shown);
        }
    }

    static void Step(Dictionary<string, GameObject> all, string[] words)
    {
        if (words[0] == "push")
        {
            Dictionary<string, object> data = new Dictionary<string, object>();
            // Only key=value words become data, and values stay strings: "push hi discount=500"
            // gives discount "500".
            foreach (string word in words)
            {
                string[] pair = word.Split('=');
                if (pair.Length == 2)
                {
                    data[pair[0]] = pair[1];
                }
            }
            // "active" counts only after the message: "push hi active" is active, and "push
            // active" is not.
            OneSignal.Deliver(words[1], data, Array.IndexOf(words, "active") > 1);
        }
        else if (words[0] == "interstitial")
        {
            Tapdaq.ServeInterstitial(words[1]);
        }
        else if (words[0] == "native")
        {
            // Any fifth word serves the ad without an image.
            Tapdaq.ServeNative(words[1], words[2], words[3], words.Length > 4 ? null : new Texture2D(320, 50));
        }
        else if (words[1] == "show" || words[1] == "hide")
        {
            all[words[0]].SetActive(words[1] == "show");
        }
        else
        {
            // A third word is parsed as an int and passed along, as in "VehicleMenu ShowVehicle
            // 0".
            all[words[0]].SendMessage(words[1], words.Length > 2 ? (object)int.Parse(words[2]) : null);
        }
    }
}
