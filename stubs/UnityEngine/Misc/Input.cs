// Stand-in for the Unity engine's UnityEngine.Input, KeyCode, Touch and TouchPhase (no Unity here): no input device, so nothing is pressed but what the player presses through the hooks.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode
    {
        None = 0,
        Backspace = 8,
        Tab = 9,
        Return = 13,
        Escape = 27,
        Space = 32,
        Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
        A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
        UpArrow = 273,
        DownArrow = 274,
        RightArrow = 275,
        LeftArrow = 276,
        Mouse0 = 323,
        Mouse1 = 324,
        Mouse2 = 325
    }

    public enum TouchPhase
    {
        Began = 0,
        Moved = 1,
        Stationary = 2,
        Ended = 3,
        Canceled = 4
    }

    public struct Touch
    {
        public Vector2 position { get; set; }
        public Vector2 deltaPosition { get; set; }
        public TouchPhase phase { get; set; }
    }

    // Hooks: PressMouseButton, called between frames, makes the button held and "down" in the next frame;
    // ReleaseMouseButton lets it go; mousePosition is settable.
    public static class Input
    {
        private class State
        {
            public bool held;
            public int downFrame = -1;
            public int upFrame = -1;
        }

        private static readonly object gate = new object();
        private static readonly Dictionary<KeyCode, State> keys = new Dictionary<KeyCode, State>();
        private static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        private static Touch[] currentTouches = new Touch[0];

        public static Vector3 mousePosition { get; set; }

        public static void PressMouseButton(int button) { lock (gate) keys[KeyCode.Mouse0 + button] = new State { held = true, downFrame = Time.frameCount + 1 }; }
        /// <summary>
        /// Removing the entry means GetMouseButtonUp never reports true in this stub, unlike Unity,
        /// which reports a release on the frame it happens.
        /// </summary>
        public static void ReleaseMouseButton(int button) { lock (gate) keys.Remove(KeyCode.Mouse0 + button); }

        public static bool GetKey(KeyCode key)
        {
            lock (gate)
            {
                State s;
                return keys.TryGetValue(key, out s) && s.held;
            }
        }

        public static bool GetKeyDown(KeyCode key)
        {
            lock (gate)
            {
                State s;
                return keys.TryGetValue(key, out s) && s.downFrame == Time.frameCount;
            }
        }

        public static bool GetKeyUp(KeyCode key)
        {
            lock (gate)
            {
                State s;
                return keys.TryGetValue(key, out s) && s.upFrame == Time.frameCount;
            }
        }

        public static bool GetMouseButton(int button) { return GetKey(KeyCode.Mouse0 + button); }
        public static bool GetMouseButtonDown(int button) { return GetKeyDown(KeyCode.Mouse0 + button); }
        public static bool GetMouseButtonUp(int button) { return GetKeyUp(KeyCode.Mouse0 + button); }

        /// <summary>
        /// An axis name that is not in this table gives 0 here, unlike Unity, which throws an
        /// ArgumentException for an axis not set up in the Input Manager.
        /// </summary>
        public static float GetAxis(string axisName)
        {
            lock (gate)
            {
                float v;
                return axes.TryGetValue(axisName, out v) ? v : 0f;
            }
        }

        public static int touchCount
        {
            get { lock (gate) return currentTouches.Length; }
        }

        public static Touch GetTouch(int index)
        {
            lock (gate) return currentTouches[index];
        }

        public static Touch[] touches
        {
            get { lock (gate) return (Touch[])currentTouches.Clone(); }
        }
    }
}
