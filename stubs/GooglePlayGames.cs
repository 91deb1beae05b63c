// Stand-in for the Google Play Games plug-in, which does not run here: Social stands in for its service.
namespace GooglePlayGames
{
    public class PlayGamesPlatform
    {
        public static void Activate()
        {
        }
    }
}
