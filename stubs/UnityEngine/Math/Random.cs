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

        public static Vector2 insideUnitCircle
        {
            get
            {
                double ang = NextDouble() * Math.PI * 2.0;
                double r = Math.Sqrt(NextDouble());
                return new Vector2((float)(Math.Cos(ang) * r), (float)(Math.Sin(ang) * r));
            }
        }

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

        public static Quaternion rotation
        {
            get
            {
                // Uniform random rotation from three uniform numbers.
                double u1 = NextDouble(), u2 = NextDouble() * Math.PI * 2.0, u3 = NextDouble() * Math.PI * 2.0;
                double a = Math.Sqrt(1.0 - u1), b = Math.Sqrt(u1);
                return new Quaternion((float)(a * Math.Sin(u2)), (float)(a * Math.Cos(u2)), (float)(b * Math.Sin(u3)), (float)(b * Math.Cos(u3)));
            }
        }
    }
}
