// Stand-in for the Unity engine's UnityEngine.Application (no Unity here): paths under the working folder, platform, quit and log events.
using System;
using System.IO;

namespace UnityEngine
{
    public enum RuntimePlatform
    {
        OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11,
        LinuxPlayer = 13, LinuxEditor = 16, WebGLPlayer = 17
    }

    public enum NetworkReachability { NotReachable = 0, ReachableViaCarrierDataNetwork = 1, ReachableViaLocalAreaNetwork = 2 }

    public enum SystemLanguage
    {
        Afrikaans, Arabic, Basque, Belarusian, Bulgarian, Catalan, Chinese, Czech, Danish, Dutch, English, Estonian, Faroese,
        Finnish, French, German, Greek, Hebrew, Icelandic = 19, Indonesian, Italian, Japanese, Korean, Latvian, Lithuanian,
        Norwegian, Polish, Portuguese, Romanian, Russian, SerboCroatian, Slovak, Slovenian, Spanish, Swedish, Thai, Turkish,
        Ukrainian, Vietnamese, ChineseSimplified, ChineseTraditional, Unknown, Hungarian
    }

    public static class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);

        public static event LogCallback logMessageReceived;
        public static event LogCallback logMessageReceivedThreaded;
        public static event Action quitting;

        public static int targetFrameRate = -1;
        public static bool runInBackground;
        public static NetworkReachability internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        /// <summary>
        /// The language is fixed here rather than read from the operating system, as Unity does.
        /// </summary>
        public static SystemLanguage systemLanguage = SystemLanguage.Chinese;
        public static string version = "1.0";
        public static string identifier = "com.example.game";
        public static string productName = "Game";
        public static string companyName = "Example";
        public static string unityVersion = "stand-in";
        public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;

        static string Dir(params string[] parts)
        {
            string p = Path.Combine(Directory.GetCurrentDirectory(), Path.Combine(parts));
            Directory.CreateDirectory(p);
            return p.Replace('\\', '/');
        }

        /// <summary>
        /// Here the path is run/persistent under the current working folder, and the folder is
        /// created when the property is read. Unity uses a per-platform user data folder instead.
        /// </summary>
        public static string persistentDataPath { get { return Dir("run", "persistent"); } }
        public static string dataPath { get { return Dir("run", "data"); } }
        public static string streamingAssetsPath { get { return Path.Combine(AppContext.BaseDirectory, "StreamingAssets").Replace('\\', '/'); } }

        /// <summary>
        /// This is always true here. In Unity it is false in the editor outside play mode.
        /// </summary>
        public static bool isPlaying { get { return true; } }

        public static void OpenURL(string url)
        {
            // Here the link is only printed to the console, while Unity opens it in the system's
            // handler.
            Console.Out.WriteLine("[open-url] " + url);
        }

        // Ends the player: scripts get OnApplicationQuit, prefs are saved, the frame loop stops.
        public static void Quit()
        {
            EngineHost.RequestQuit();
        }

        internal static void RaiseQuitting()
        {
            Action q = quitting;
            if (q != null) q();
        }

        [ThreadStatic] static bool inLogHandler;

        internal static void RaiseLog(string text, string stack, LogType type)
        {
            if (inLogHandler) return;
            inLogHandler = true;
            LogCallback a = logMessageReceived;
            LogCallback b = logMessageReceivedThreaded;
            try
            {
                if (a != null) a(text, stack, type);
                if (b != null) b(text, stack, type);
            }
            catch (Exception e)
            {
                Console.Out.WriteLine("[error] log handler failed: " + e.Message);
            }
            finally { inLogHandler = false; }
        }
    }
}
