using Achievements;
using UnityEngine;

/// <summary>
/// Unlocks the achievements whose property checks all hold and hands each to the online service.
/// </summary>
public class AchievementManager : MonoSingleton<AchievementManager>
{
    /// <summary>
    /// Set by the game; empty in a game without online services.
    /// </summary>
    public OnlineGameMedia onlineGameMedia;

    public void UnlockNewlyEarnedAchievements()
    {
        foreach (Achievement achievement in Achievement.items)
        {
            if (achievement.isUnlocked || !achievement.propChecks.TrueForAll(check => check.IsActive()))
            {
                continue;
            }

            achievement.isUnlocked = true;

            if (onlineGameMedia != null)
            {
                onlineGameMedia.ActivateOnlineAchievement(achievement);
            }
        }
    }
}
