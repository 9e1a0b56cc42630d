// Stand-in for the Unity engine's immediate-mode UnityEngine.GUI, GUILayout and GUIUtility (no Unity here): there is no screen, so nothing is drawn and no control is ever clicked.
namespace UnityEngine
{
    public static class GUI
    {
        public delegate void WindowFunction(int id);

        public static bool Button(Rect position, string text) { return false; }

        // The window is not drawn, so its contents function is not called.
        public static Rect Window(int id, Rect clientRect, WindowFunction func, string text) { return clientRect; }
    }

    public static class GUILayout
    {
        public static void Label(string text) { }
    }

    public static class GUIUtility
    {
        private static readonly object gate = new object();
        private static string copyBuffer = "";

        // No system clipboard here: a buffer shared within this process.
        public static string systemCopyBuffer
        {
            get { lock (gate) return copyBuffer; }
            set { lock (gate) copyBuffer = value ?? ""; }
        }
    }
}
