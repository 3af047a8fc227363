/*
 * Holds shared game settings as static values: vehicle and episode counts and prices, per-level
 * time limits, ad and rating frequencies, rewards, scene names, a save file name and dialog texts.
 */
using UnityEngine;

public class GameConstants : MonoBehaviour {

    public const int totalVehicles = 3;
    public const int totalEpisodes = 2;
    public const int totalLevelPerEpisode = 8;

    /// <summary>
    /// One price per episode, indexed by episode number, so the first episode is free.
    /// </summary>
    public static int[] episodesPrices = new int[] { 0, 2500 };


    public static int[] vehiclesPrices = new int[] { 0, 1000, 1500 };

    public static float[] vehiclesTimePrices = new float[] { 0, 300, 500 };

    /// <summary>
    /// Rows are episodes and columns are levels, so timeForLevels[1, 0] is 240.
    /// </summary>
    public static float[,] timeForLevels = new float[,] { { 80, 100, 120, 140, 160, 180, 200, 220 }, { 240, 260, 280, 300, 320, 340, 360, 380 } };

    public static int showRateAfter = 3;
    public static int VideoAdsFrequency = 3;
    public static int LevelBonus = 100;
    public static int LevelfailBonus = 10;

    public static string menusScene = "Menus";

    /// <summary>
    /// One scene name per episode, and both episodes load City.
    /// </summary>
    public static string[] scenes = new string[] { "City", "City" };


    public static string fileName = "/data.dat";

    public static bool LevelMenuAdded = true;
    
    public static string OutOfCoinMessage = "Not Enough Coins";
    public static string VehicleUnlockMessage = "Do you want to unlock this vehicle?";
    public static string EpisodeUnlockMessage = "Do you want to unlock this episode?";
}
