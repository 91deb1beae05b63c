using System;
using System.Globalization;
using Achievements;
using UnityEngine;

/// <summary>
/// Does what the game's scene and code do: makes the online service, defines the goals, restores
/// saved progress, applies name=value arguments, then shows and saves the result.
/// </summary>
public static class Program
{
    public static void Main(string[] args)
    {
        GameObject services = new GameObject("OnlineServices");
        OnlineGameMedia media = args[0] == "gamecenter" ? services.AddComponent<ConnectToGameCenter>() : services.AddComponent<ConnectToGoogleGameService>();
        AchievementManager.Instance.onlineGameMedia = media;

        Property kills = new Property("kills", 0);
        Property deaths = new Property("deaths", 0);
        new Achievement("ios.first_blood", "android.first_blood").AddPropertyCheck(kills, 0, PropertyActivationValue.GREATER_THAN);
        new Achievement("ios.survivor", "android.survivor").AddPropertyCheck(kills, 10, PropertyActivationValue.GREATER_THAN)
            .AddPropertyCheck(deaths, 3, PropertyActivationValue.LESS_THAN);

        SaveLoadManager.Instance.Load();
        Property.LoadProperties();

        for (int i = 1; i < args.Length; i++)
        {
            string[] pair = args[i].Split('=');
            Property.items[pair[0]].SetValue(float.Parse(pair[1], CultureInfo.InvariantCulture));
        }

        AchievementManager.Instance.UnlockNewlyEarnedAchievements();

        foreach (Achievement a in Achievement.items)
        {
            Console.WriteLine(a.id_IOS + " / " + a.id_android + ": " + Math.Round(a.GetPercetageDone() * 100) + "% done, " + (a.isUnlocked ? "unlocked" : "locked"));
        }

        SaveLoadManager.Instance.Save();
        media.OpenAchievements();
    }
}
