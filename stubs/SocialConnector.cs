// Stand-in for the SocialConnector plug-in (the phone's share sheet): records what is shared.
namespace SocialConnector
{
    public static class SocialConnector
    {
        public static void Share(string text, string url, string textureUrl)
        {
            UnityEngine.Host.played.Add("share " + text + url.Replace("\n", " ") + " " + textureUrl);
        }
    }
}
