/*
 * Connects achievements to Game Center. After the local user signs in, it pulls the online records
 * and marks fully completed ones unlocked locally. It also reports unlocks and opens the
 * platform's achievement screen.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;

/// <summary>
/// Reports achievements to Game Center under their iOS IDs and takes back the ones it holds.
/// </summary>
public class ConnectToGameCenter : OnlineGameMedia
{

    void Start()
    {
        // Syncing runs only after sign-in succeeds; a failed sign-in skips it.
        Social.localUser.Authenticate(success =>
        {
            if (success)
            {
                SynchronizeOnlineAchievements();
            }
        });
    }

    public override void ActivateOnlineAchievement(Achievements.Achievement a)
    {
        // Always reports 100 percent, so an achievement is either unlocked online or not; the
        // result is ignored.
        Social.ReportProgress(a.id_IOS, 100, success => { });
    }

    public override void GetOnlineAchievement(string identifier, float percent)
    {
        Achievements.Achievement a;
        // Only entries at 100 percent or more whose iOS ID matches an item are set; nothing is
        // ever relocked here.
        if (percent >= 100 && Achievements.Achievement.TryToGetAchivementWithID_IOS(identifier, out a))
        {
            a.isUnlocked = true;
        }
    }

    public override void OpenAchievements()
    {
        Social.ShowAchievementsUI();
    }

    public override void SynchronizeOnlineAchievements()
    {
        // Results arrive asynchronously in the callback.
        Social.LoadAchievements(achievements =>
        {
            foreach (IAchievement achievement in achievements)
            {
                GetOnlineAchievement(achievement.id, (float)achievement.percentCompleted);
            }
        });
    }
}
