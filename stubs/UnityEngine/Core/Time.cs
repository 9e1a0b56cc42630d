// Stand-in for the Unity engine's UnityEngine.Time (no Unity here): frame clock advanced by EngineHost.Step.
using System.Diagnostics;

namespace UnityEngine
{
    public static class Time
    {
        /// <summary>
        /// The stopwatch behind realtimeSinceStartup starts when the Time class initializes and
        /// restarts in ResetClock, not at application start as in Unity.
        /// </summary>
        static Stopwatch clock = Stopwatch.StartNew();
        internal static double gameTime;
        internal static double unscaledGameTime;
        internal static double fixedTimeNow;
        internal static float frameDelta;
        internal static float unscaledFrameDelta;
        internal static int frames;
        static float scale = 1f;

        public static float fixedDeltaTime = 0.02f;
        public static float maximumDeltaTime = 0.3333333f;

        public static float time { get { return (float)gameTime; } }
        public static double timeAsDouble { get { return gameTime; } }
        public static float deltaTime { get { return frameDelta; } }
        public static float unscaledDeltaTime { get { return unscaledFrameDelta; } }
        public static int frameCount { get { return frames; } }
        public static float realtimeSinceStartup { get { return (float)clock.Elapsed.TotalSeconds; } }

        public static float timeScale
        {
            get { return scale; }
            set { scale = value < 0f ? 0f : value; }
        }

        internal static void ResetClock()
        {
            gameTime = 0;
            unscaledGameTime = 0;
            fixedTimeNow = 0;
            frameDelta = 0f;
            unscaledFrameDelta = 0f;
            frames = 0;
            scale = 1f;
            clock.Restart();
        }
    }
}
