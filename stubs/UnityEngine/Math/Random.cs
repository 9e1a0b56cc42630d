// Stand-in for the Unity engine's UnityEngine.Random (no Unity here): one shared System.Random behind the engine's static API.
using System;

namespace UnityEngine
{
    public static class Random
    {
        private static System.Random rng = new System.Random();
        private static int currentSeed;
        private static readonly object gate = new object();

        public static int seed
        {
            get { return currentSeed; }
            set { InitState(value); }
        }

        public static void InitState(int newSeed)
        {
            lock (gate)
            {
                currentSeed = newSeed;
                rng = new System.Random(newSeed);
            }
        }

        private static double NextDouble()
        {
            lock (gate) return rng.NextDouble();
        }

        // Ints: max is exclusive; if max <= min, min is returned.
        public static int Range(int min, int max)
        {
            if (max <= min) return min;
            lock (gate) return rng.Next(min, max);
        }

        // Floats: both ends inclusive.
        public static float Range(float min, float max)
        {
            float t = (float)(NextDouble() * (1.0 + 1e-7));
            if (t > 1f) t = 1f;
            return min + (max - min) * t;
        }

        public static float value { get { return Range(0f, 1f); } }

        public static Vector3 onUnitSphere
        {
            get
            {
                double zz = NextDouble() * 2.0 - 1.0;
                double ang = NextDouble() * Math.PI * 2.0;
                double rr = Math.Sqrt(1.0 - zz * zz);
                return new Vector3((float)(rr * Math.Cos(ang)), (float)(rr * Math.Sin(ang)), (float)zz);
            }
        }

        public static Vector3 insideUnitSphere
        {
            get { return onUnitSphere * (float)Math.Pow(NextDouble(), 1.0 / 3.0); }
        }
    }
}
