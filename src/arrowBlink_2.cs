using UnityEngine;

/// <summary>
/// Same bobbing as arrowBlink, with the offset exposed; the default of -80 moves the arrow down
/// rather than up.
/// </summary>
public class arrowBlink_2 : MonoBehaviour
{
	public float upFloat = -80f;

	// Use this for initialization
	void Start()
	{
		// The offset is added to localPosition and then run through the parent's
		// TransformPoint, so the parent's scale and rotation apply to the whole vector.
		Vector3 moveFloat = gameObject.GetComponent<RectTransform>().localPosition + new Vector3(0, upFloat, 0);
		var gameObjectMoveFloat = gameObject.transform.parent != null ? gameObject.transform.parent.TransformPoint(moveFloat) : moveFloat;
		float moveTime = 0.5f;
		iTween.MoveTo(gameObject, iTween.Hash("time", moveTime, "position", gameObjectMoveFloat, "looptype", "pingPong"));
	}

}
