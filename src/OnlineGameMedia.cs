using UnityEngine;

/// <summary>
/// Base for online achievement services; every hook is a no-op unless a subclass overrides it.
/// </summary>
public abstract class OnlineGameMedia : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public virtual void ActivateOnlineAchievement(Achievements.Achievement a)
    {

    }

    public virtual void GetOnlineAchievement(string identifier, float percent)
    {

    }

    public virtual void OpenAchievements()
    {

    }

    public virtual void SynchronizeOnlineAchievements()
    {

    }
}
