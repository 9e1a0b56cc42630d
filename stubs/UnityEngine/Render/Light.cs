// Stand-in for the Unity engine's Light, RenderSettings, LightmapData and LightmapSettings (no Unity here): settings kept as plain values.
namespace UnityEngine
{
    public class Light : Behaviour
    {
        public LightType type = LightType.Point;
        public Color color = new Color(1f, 1f, 1f, 1f);
        public float intensity = 1f;
        public float range = 10f;
        public float spotAngle = 30f;
    }

    public static class RenderSettings
    {
        public static Color ambientLight = new Color(0.2f, 0.2f, 0.2f, 1f);
        public static Color subtractiveShadowColor = new Color(0.42f, 0.48f, 0.63f, 1f);
        public static bool fog;
        public static Color fogColor = new Color(0.5f, 0.5f, 0.5f, 1f);
        public static float fogDensity = 0.01f;
        public static float fogEndDistance = 300f;
        public static float ambientIntensity = 1f;
    }
}

namespace UnityEngine
{
    public class LightmapData
    {
    }

    // The scene's baked lightmaps; a scene built here has none until code sets them.
    public static class LightmapSettings
    {
        private static LightmapData[] maps = new LightmapData[0];

        public static LightmapData[] lightmaps
        {
            get { return maps; }
            set { maps = value ?? new LightmapData[0]; }
        }
    }
}
