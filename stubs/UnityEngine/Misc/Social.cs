// Stand-in for the Unity engine's UnityEngine.Social and UnityEngine.SocialPlatforms (no Unity here): no platform account service, so the local user is an anonymous, unauthenticated one.
namespace UnityEngine.SocialPlatforms
{
    public interface IUserProfile
    {
        string userName { get; }
        string id { get; }
    }

    public interface ILocalUser : IUserProfile
    {
        bool underage { get; }
    }

    public class LocalUser : ILocalUser
    {
        public string userName { get { return ""; } }
        public string id { get { return "0"; } }
        public bool authenticated { get { return false; } }
        public bool underage { get { return false; } }

        public override string ToString() { return "local user " + id + ", authenticated: " + authenticated; }
    }
}

namespace UnityEngine
{
    public static class Social
    {
        private static readonly SocialPlatforms.ILocalUser user = new SocialPlatforms.LocalUser();

        public static SocialPlatforms.ILocalUser localUser { get { return user; } }
    }
}
