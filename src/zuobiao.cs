/*
 * On a left click or a first touch that begins, logs it_1's world position and, if a ray from
 * Camera.main through the mouse position hits a collider, the hit point in this object's local
 * space.
 */
using UnityEngine;
using WW;

public class zuobiao : MonoBehaviour
{
	private void Update()
	{
		if (Input.GetMouseButtonDown(0) || (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Began))
		{
			Log.log("it___" + this.it_1.transform.position);
			RaycastHit raycastHit = default(RaycastHit);
			if (Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out raycastHit))
			{
				Log.log(base.transform.InverseTransformPoint(raycastHit.point));
			}
		}
	}

	public Camera uiCamera;

	public GameObject it_1;
}
