// Stand-in for the EasyTouch input library (no touch screen here): joystick, long-tap and gesture types; events fire only when something invokes them.
using UnityEngine;
using UnityEngine.Events;

namespace HedgehogTeam.EasyTouch
{
    public class Gesture
    {
        public Vector2 position;
        public GameObject pickedObject;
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

        public static float GetLongTapTime()
        {
            return longTapTime;
        }

        // Raises On_LongTapStart, as the touch loop would when a finger stays down long enough.
        public static void RaiseLongTapStart(Gesture gesture)
        {
            var handler = On_LongTapStart;
            if (handler != null)
            {
                handler(gesture);
            }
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
    private Vector2 axis;

    public bool visible
    {
        get { return visibleFlag; }
        set { visibleFlag = value; }
    }

    // Current stick direction, each part in -1..1.
    public Vector2 axisValue
    {
        get { return axis; }
    }

    // Moves the stick to a direction (clamped to length 1) and raises onMove; a zero direction
    // releases it and raises onMoveEnd.
    public void SetAxis(Vector2 direction)
    {
        if (direction.magnitude > 1f)
        {
            direction = direction.normalized;
        }
        bool wasMoving = axis != Vector2.zero;
        axis = direction;
        if (axis != Vector2.zero)
        {
            onMove.Invoke(axis);
        }
        else if (wasMoving)
        {
            onMoveEnd.Invoke();
        }
    }
}
