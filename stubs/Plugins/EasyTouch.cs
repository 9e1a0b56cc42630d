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
    // Turn-and-move speed, and (the project's own addition) whether moving is allowed.
    public float tmSpeed;
    public bool ismove = true;
    // Set in the editor: the stick turns and moves the object tagged "Player".
    public bool autoLinkTagPlayer;

    private bool visibleFlag = true;
    private Vector2 axis;
    private GameObject linked;

    public bool visible
    {
        get { return visibleFlag; }
        set { visibleFlag = value; }
    }

    // Linked once to the first object tagged "Player" (the hero, once it is in the map). While the stick is held,
    // every frame: the linked object faces the stick's direction (x along world x, y along world z) and walks that way
    // at tmSpeed through its CharacterController, then onMove is raised.
    void Update()
    {
        if (autoLinkTagPlayer && linked == null) linked = GameObject.FindGameObjectWithTag("Player");
        if (axis == Vector2.zero) return;
        if (linked != null && ismove)
        {
            linked.transform.rotation = Quaternion.Euler(0f, Mathf.Atan2(axis.x, axis.y) * Mathf.Rad2Deg, 0f);
            Vector3 move = linked.transform.forward * axis.magnitude * tmSpeed * Time.deltaTime;
            CharacterController cc = linked.GetComponent<CharacterController>();
            if (cc != null) cc.Move(move); else linked.transform.position += move;
        }
        onMove.Invoke(axis);
    }

    // Holds the stick in a direction (clamped to length 1); a zero direction releases it and raises onMoveEnd.
    public void SetAxis(Vector2 direction)
    {
        if (direction.magnitude > 1f)
        {
            direction = direction * (1f / direction.magnitude);
        }
        bool wasMoving = axis != Vector2.zero;
        axis = direction;
        if (axis == Vector2.zero && wasMoving)
        {
            onMoveEnd.Invoke();
        }
    }
}
