using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Pointer callbacks for one UI object (the joysticks): drag with its delta, drag end, press and release.
/// Get adds the listener to the object on first use.
/// </summary>
public class EventTriggerListener_2 : MonoBehaviour, IDragHandler, IEndDragHandler, IPointerDownHandler, IPointerUpHandler
{
    public delegate void VoidDelegate(GameObject go);
    public delegate void DragDelegate(GameObject go, Vector2 delta);

    public DragDelegate onDrag;
    public VoidDelegate onDragOut;
    public VoidDelegate onDown;
    public VoidDelegate onUp;

    public static EventTriggerListener_2 Get(GameObject go)
    {
        EventTriggerListener_2 listener = go.GetComponent<EventTriggerListener_2>();
        if (listener == null)
        {
            listener = go.AddComponent<EventTriggerListener_2>();
        }
        return listener;
    }

    public void OnDrag(PointerEventData eventData)
    {
        if (onDrag != null) onDrag(gameObject, eventData.delta);
    }

    public void OnEndDrag(PointerEventData eventData)
    {
        if (onDragOut != null) onDragOut(gameObject);
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        if (onDown != null) onDown(gameObject);
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        if (onUp != null) onUp(gameObject);
    }
}
