// Stand-in for the Unity engine's UnityEngine.Screen and SleepTimeout (no Unity here): a fixed virtual screen, 1280x720 unless SetResolution changes it.
namespace UnityEngine
{
    public static class Screen
    {
        private static int w = 1280;
        private static int h = 720;

        public static int width { get { return w; } }
        public static int height { get { return h; } }
        public static int sleepTimeout { get; set; } = SleepTimeout.SystemSetting;
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
        public const int SystemSetting = -2;
    }
}
