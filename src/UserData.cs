using System.IO;
using UnityEngine;

public class UserData : SingeltonBase<UserData>
{
    public static int totalCoins;
    public static int currentVehicle;
    /// <summary>
    /// The size must be a constant equal to the three values given, and only vehicle 0 starts
    /// unlocked.
    /// </summary>
    public static bool[] unlockedVehicles = new bool[GameConstants.totalVehicles] { true, false, false };
    public static bool isRated;

    protected override void Awake()
    {
        base.Awake();
        string path = Application.persistentDataPath + GameConstants.fileName;
        if (File.Exists(path))
        {
            // Values are read in the order SaveData writes them: coins, vehicle, one flag per
            // vehicle, rated. A shorter file throws EndOfStreamException.
            using (BinaryReader reader = new BinaryReader(File.OpenRead(path)))
            {
                totalCoins = reader.ReadInt32();
                currentVehicle = reader.ReadInt32();
                for (int i = 0; i < unlockedVehicles.Length; i++)
                {
                    unlockedVehicles[i] = reader.ReadBoolean();
                }
                isRated = reader.ReadBoolean();
            }
        }
    }

    public void SaveData()
    {
        using (BinaryWriter writer = new BinaryWriter(File.Create(Application.persistentDataPath + GameConstants.fileName)))
        {
            writer.Write(totalCoins);
            writer.Write(currentVehicle);
            foreach (bool unlocked in unlockedVehicles)
            {
                writer.Write(unlocked);
            }
            writer.Write(isRated);
        }
    }
}
