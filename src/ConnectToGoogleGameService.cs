/*
 * Connects achievements to Google Play Games through Unity's Social API. It signs the user in,
 * syncs completed achievements back into local state and reports unlocks by Android ID.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;

/// <summary>
/// Reports achievements to Google Play Games under their Android IDs and takes back the ones it holds.
/// </summary>
public class ConnectToGoogleGameService : OnlineGameMedia
{

    // Use this for initialization
    void Start()
    {
        // Makes Google Play Games the active Social platform; this must come before Authenticate
        // so that Social calls reach it.
        GooglePlayGames.PlayGamesPlatform.Activate();
        Social.localUser.Authenticate(success =>
        {
            if (success)
            {
                SynchronizeOnlineAchievements();
            }
        });
    }

    void OnEnable()
    {

    }

    void OnDisable()
    {

    }

    public override void ActivateOnlineAchievement(Achievements.Achievement a)
    {
        // Reports full completion under the Android ID and ignores whether the report succeeded.
        Social.ReportProgress(a.id_android, 100, success => { });
    }

    public override void GetOnlineAchievement(string identifier, float percent)
    {
        Achievements.Achievement a;
        // Requires full completion and a known Android ID; other entries are skipped and unlocked
        // ones stay unlocked.
        if (percent >= 100 && Achievements.Achievement.TryToGetAchivementWithID_Android(identifier, out a))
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
        Social.LoadAchievements(achievements =>
        {
            foreach (IAchievement achievement in achievements)
            {
                // percentCompleted is a double, so it is cast to float to fit
                // GetOnlineAchievement.
                GetOnlineAchievement(achievement.id, (float)achievement.percentCompleted);
            }
        });
    }
}
