using System.Globalization;
using Achievements;
using static Achievements.PropertyActivationValue;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using Xunit;

public class AchievementTests
{
    public AchievementTests()
    {
        StartNewGame();
        AchievementManager.Instance.onlineGameMedia = null;
    }

    private static void StartNewGame()
    {
        Achievement.items.Clear();
        Property.items.Clear();
        SaveLoadManager.Instance.propertyData.Clear();
    }

    [Theory]
    [InlineData(GREATER_THAN, 30, false, 0.75f)]
    [InlineData(GREATER_THAN, 40, false, 1)]
    [InlineData(GREATER_THAN, 50, true, 1)]
    [InlineData(LESS_THAN, 40, false, 0)]
    [InlineData(EQUALS_TO, 40.05f, true, 1)]
    [InlineData(EQUALS_TO, 40.2f, false, 0)]
    public void PropertyCheckRules(PropertyActivationValue activation, float value, bool active, float done)
    {
        Property prop = new Property("score", 0);
        prop.SetValue(value);
        PropertyCheck check = new PropertyCheck(prop, 40, activation);

        Assert.Equal(active, check.IsActive());
        Assert.Equal(done, check.GetPercentageDone(), 4);
    }

    [Fact]
    public void ProgressIsTheMeanOfTheChecks()
    {
        Property kills = new Property("kills", 0);
        kills.SetValue(20);
        Achievement achievement = new Achievement("ios").AddPropertyCheck(kills, 40, GREATER_THAN).AddPropertyCheck(kills, 30, LESS_THAN);

        Assert.Equal(0.75f, achievement.GetPercetageDone(), 4);
    }

    [Fact]
    public void LookupsFindEachAchievementOnceByItsId()
    {
        Property kills = new Property("kills", 0);
        Achievement first = new Achievement("ios1", "and1").AddPropertyCheck(kills, 1, GREATER_THAN).AddPropertyCheck(kills, 9, LESS_THAN);
        Achievement second = new Achievement("ios2", "and2").AddPropertyCheck(kills, 5, GREATER_THAN);
        Achievement found;

        Assert.Equal(new[] { first, second }, Achievement.items);
        Assert.True(Achievement.TryToGetAchivementWithID_IOS("ios2", out found));
        Assert.Same(second, found);
        Assert.True(Achievement.TryToGetAchivementWithID_Android("and1", out found));
        Assert.Same(first, found);
        Assert.False(Achievement.TryToGetAchivementWithID_IOS("and1", out found));
        Assert.False(Achievement.TryToGetAchivementWithID_Android("ios1", out found));
    }

    [Fact]
    public void SetValueWritesToSaveDataAndNamesAreUnique()
    {
        Property kills = new Property("kills", 3);
        kills.SetValue(7);

        Assert.Equal(7, SaveLoadManager.Instance.propertyData["kills"]);
        Assert.Throws<System.ArgumentException>(() => new Property("kills", 0));
    }

    [Fact]
    public void SavedValuesAreRestoredAndEarnedAchievementsUnlocked()
    {
        CultureInfo.CurrentCulture = new CultureInfo("de-DE");
        new Property("kills", 0).SetValue(12.5f);
        new Property("deaths", 0).SetValue(3);
        SaveLoadManager.Instance.Save();

        StartNewGame();
        Property kills = new Property("kills", 0);
        Property deaths = new Property("deaths", 0);
        Achievement earned = new Achievement("a").AddPropertyCheck(kills, 10, GREATER_THAN);
        Achievement unearned = new Achievement("b").AddPropertyCheck(kills, 10, GREATER_THAN).AddPropertyCheck(deaths, 3, LESS_THAN);
        SaveLoadManager.Instance.Load();
        Property.LoadProperties();

        Assert.Equal(12.5f, kills.value);
        Assert.True(earned.isUnlocked);
        Assert.False(unearned.isUnlocked);
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void ServiceGetsUnlocksAndSynchronizesUnderItsOwnId(bool google)
    {
        string row = google ? "google" : "gamecenter";
        string platform = google ? ".android" : ".ios";
        GameObject gameObject = new GameObject(row);
        OnlineGameMedia service = google ? gameObject.AddComponent<ConnectToGoogleGameService>() : gameObject.AddComponent<ConnectToGameCenter>();
        AchievementManager.Instance.onlineGameMedia = service;
        Property kills = new Property("kills", 1);
        new Achievement(row + ".ios", row + ".android").AddPropertyCheck(kills, 0, GREATER_THAN);
        Property.LoadProperties();
        IAchievement[] held = null;
        Social.LoadAchievements(achievements => held = achievements);
        Assert.Contains(held, a => a.id == row + platform && a.percentCompleted == 100);
        Assert.DoesNotContain(held, a => a.id == row + (google ? ".ios" : ".android"));

        StartNewGame();
        Social.ReportProgress(row + ".started" + platform, 50, success => { });
        Achievement earned = new Achievement(row + ".ios", row + ".android");
        Achievement started = new Achievement(row + ".started.ios", row + ".started.android");
        Achievement.items.AddRange(new[] { earned, started });
        service.SynchronizeOnlineAchievements();

        Assert.True(earned.isUnlocked);
        Assert.False(started.isUnlocked);
    }
}
