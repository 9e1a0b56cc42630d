// Stand-in for the Unity engine's UnityEngine.LayerMask (no Unity here): a 32-bit layer set over the engine's built-in layer names.
namespace UnityEngine
{
    public struct LayerMask
    {
        // The built-in layers; a project's own layers would come from its settings, which are not here.
        private static readonly string[] names = new string[32];

        static LayerMask()
        {
            names[0] = "Default";
            names[1] = "TransparentFX";
            names[2] = "Ignore Raycast";
            names[4] = "Water";
            names[5] = "UI";
        }

        private int m_Mask;

        public int value { get { return m_Mask; } set { m_Mask = value; } }

        public static implicit operator int(LayerMask mask) { return mask.m_Mask; }
    }
}
