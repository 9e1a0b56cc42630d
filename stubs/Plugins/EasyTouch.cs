// Stand-in for the EasyTouch input library (no touch screen here): joystick, long-tap and gesture types; events fire only when something invokes them.
using UnityEngine;
using UnityEngine.Events;

namespace HedgehogTeam.EasyTouch
{
    public class Gesture
    {
        public Vector2 position;
    }

    public class EasyTouch : MonoBehaviour
    {
        public delegate void LongTapStartHandler(Gesture gesture);

        public static event LongTapStartHandler On_LongTapStart;

        private static float longTapTime = 1f;

        public static void SetLongTapTime(float time)
        {
            longTapTime = time;
        }
    }

    public class QuickLongTap : MonoBehaviour
    {
        public class OnLongTap : UnityEvent<Gesture>
        {
        }

        public OnLongTap onLongTap = new OnLongTap();
    }
}

public class ETCJoystick : MonoBehaviour
{
    public enum JoystickType { Dynamic, Static }

    public class OnMoveHandler : UnityEvent<Vector2>
    {
    }

    public class OnMoveEndHandler : UnityEvent
    {
    }

    public OnMoveHandler onMove = new OnMoveHandler();
    public OnMoveEndHandler onMoveEnd = new OnMoveEndHandler();

    public JoystickType joystickType = JoystickType.Static;
    public bool enableKeySimulation;
    // The project's own additions to the joystick: move speed and whether moving is allowed.
    public float tmSpeed;
    public bool ismove = true;

    private bool visibleFlag = true;

    public bool visible
    {
        get { return visibleFlag; }
        set { visibleFlag = value; }
    }
}
