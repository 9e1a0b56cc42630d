/*
 * On start, loops an endless ping-pong iTween move between the element's current position and a
 * point 20 local units higher, converted to world space through the parent.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class arrowBlink : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        Vector3 moveFloat = gameObject.GetComponent<RectTransform>().localPosition + new Vector3(0, 20, 0);
        var gameObjectMoveFloat = gameObject.transform.parent != null ? gameObject.transform.parent.TransformPoint(moveFloat) : moveFloat;

        float moveTime = 0.5f;
        iTween.MoveTo(gameObject, iTween.Hash("time", moveTime, "position", gameObjectMoveFloat, "looptype", "pingPong"));
    }
}
