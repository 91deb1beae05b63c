using System.Globalization;
using Achievements;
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
    [InlineData(PropertyActivationValue.GREATER_THAN, 30, false, 0.75f)]
    [InlineData(PropertyActivationValue.GREATER_THAN, 40, false, 1)]
    [InlineData(PropertyActivationValue.GREATER_THAN, 50, true, 1)]
    [InlineData(PropertyActivationValue.GREATER_THAN, -10, false, 0)]
    [InlineData(PropertyActivationValue.LESS_THAN, 40, false, 0)]
    [InlineData(PropertyActivationValue.LESS_THAN, 39, true, 1)]
    [InlineData(PropertyActivationValue.EQUALS_TO, 40.05f, true, 1)]
    [InlineData(PropertyActivationValue.EQUALS_TO, 40.2f, false, 0)]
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
        Achievement achievement = new Achievement("ios").AddPropertyCheck(kills, 40, PropertyActivationValue.GREATER_THAN)
            .AddPropertyCheck(kills, 30, PropertyActivationValue.LESS_THAN);

        Assert.Equal(0.75f, achievement.GetPercetageDone(), 4);
    }

    [Fact]
    public void LookupsFindEachAchievementOnceByItsId()
    {
        Property kills = new Property("kills", 0);
        Achievement first = new Achievement("ios1", "and1").AddPropertyCheck(kills, 1, PropertyActivationValue.GREATER_THAN)
            .AddPropertyCheck(kills, 9, PropertyActivationValue.LESS_THAN);
        Achievement second = new Achievement("ios2", "and2").AddPropertyCheck(kills, 5, PropertyActivationValue.GREATER_THAN);
        Achievement found;

        Assert.Equal(new[] { first, second }, Achievement.items);
        Assert.True(Achievement.TryToGetAchivementWithID_IOS("ios2", out found));
        Assert.Same(second, found);
        Assert.True(Achievement.TryToGetAchivementWithID_Android("and1", out found));
        Assert.Same(first, found);
        Assert.False(Achievement.TryToGetAchivementWithID_IOS("and1", out found));
        Assert.False(Achievement.TryToGetAchivementWithID_Android("ios1", out found));
        Assert.Null(found);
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
        Achievement earned = new Achievement("a").AddPropertyCheck(kills, 10, PropertyActivationValue.GREATER_THAN);
        Achievement unearned = new Achievement("b").AddPropertyCheck(kills, 10, PropertyActivationValue.GREATER_THAN)
            .AddPropertyCheck(deaths, 3, PropertyActivationValue.LESS_THAN);
        SaveLoadManager.Instance.Load();
        Property.LoadProperties();

        Assert.Equal(12.5f, kills.value);
        Assert.True(earned.isUnlocked);
        Assert.False(unearned.isUnlocked);
    }
}
