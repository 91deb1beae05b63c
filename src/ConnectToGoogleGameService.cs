using UnityEngine;

/// <summary>
/// Overrides each online hook with an empty body, so calls do nothing.
/// </summary>
public class ConnectToGoogleGameService : OnlineGameMedia
{

    // Use this for initialization
    void Start()
    {

    }

    void OnEnable()
    {

    }

    void OnDisable()
    {

    }

    public override void ActivateOnlineAchievement(Achievements.Achievement a)
    {

    }

    public override void GetOnlineAchievement(string identifier, float percent)
    {

    }

    public override void OpenAchievements()
    {

    }

    public override void SynchronizeOnlineAchievements()
    {

    }
}
