using UnityEngine;

/// <summary>
/// Attaching this script to a camera allows you to specify a screen region (using world coordinates)
/// that it will be rendered to, and also optionally specify another camera whose viewing area it will
/// try to emulate by automatically adjusting its size.
/// </summary>

[ExecuteInEditMode]
[RequireComponent(typeof(Camera))]
[AddComponentMenu("NGUI/UI/Viewport Camera")]
public class UIViewport : MonoBehaviour
{
	/// <summary>
	/// Optional camera that will be used to determine what's visible on the screen.
	/// </summary>

	public Camera sourceCamera;

	/// <summary>
	/// Optional target that defines the top left corner of the viewport.
	/// </summary>

	public Transform topLeft;

	/// <summary>
	/// Optional target that defines the bottom right corner of the viewport.
	/// </summary>

	public Transform bottomRight;

	/// <summary>
	/// Desired orthographic size.
	/// </summary>

	public float fullSize = 1f;

	Camera mCam;

	/// <summary>
	/// Get a handle to the camera, and if there is no source camera
	/// specified, use the main camera instead.
	/// </summary>

	void Start ()
	{
		mCam = GetComponent<Camera>();

		// LateUpdate needs a source camera once both markers are set. Camera.main is null when no
		// camera carries the MainCamera tag.
		if (sourceCamera == null) sourceCamera = Camera.main;
	}

	/// <summary>
	/// Adjust the viewing rectangle every update.
	/// </summary>

	void LateUpdate ()
	{
		// With either marker unset, the camera's rect, size and enabled state are left as they
		// are.
		if (topLeft != null && bottomRight != null)
		{
			// Only enable the viewport camera if its top-left point is active/enabled
			if (topLeft.gameObject.activeInHierarchy)
			{
				// Screen points have their origin at bottom left, so the rect's y comes from the
				// bottom-right marker. For example, on a 1000x500 screen, tl (100,400) and br
				// (300,100) give x 0.1, y 0.2, width 0.2, height 0.6, and with fullSize 1 the size
				// is 0.6.
				Vector3 tl = sourceCamera.WorldToScreenPoint(topLeft.position);
				Vector3 br = sourceCamera.WorldToScreenPoint(bottomRight.position);

				// Screen position is now the viewport pixels
				Rect rect = new Rect(tl.x / Screen.width, br.y / Screen.height,
					(br.x - tl.x) / Screen.width, (tl.y - br.y) / Screen.height);

				// Calculate the correct camera size
				float size = fullSize * rect.height;

				// Update the camera's properties
				if (rect != mCam.rect) mCam.rect = rect;
				if (mCam.orthographicSize != size) mCam.orthographicSize = size;
				mCam.enabled = true;
			}
			else
			{
				// Only the top-left marker's active state turns the camera off; the bottom-right
				// marker is not checked.
				mCam.enabled = false;
			}
		}
	}
}
