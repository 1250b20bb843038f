/*
 * Fits this camera's viewport to the screen area between two world-space markers, as sourceCamera
 * sees them, every frame and in edit mode too. Example: on a 1000×500 screen with topLeft at (100,
 * 400) and bottomRight at (600, 100), the rect is x 0.1, y 0.2, width 0.5 and height 0.6, and
 * orthographicSize becomes fullSize × 0.6. Hiding topLeft disables the camera, and if either
 * marker is null nothing changes.
 */
using UnityEngine;

[ExecuteInEditMode]
[RequireComponent(typeof(Camera))]
[AddComponentMenu("NGUI/UI/Viewport Camera")]
public class UIViewport : MonoBehaviour
{
	public Camera sourceCamera;
	public Transform topLeft;
	public Transform bottomRight;
	public float fullSize = 1f;
	private Camera mCam;

	private void Start()
	{
		mCam = GetComponent<Camera>();
		if (sourceCamera == null)
		{
			sourceCamera = Camera.main;
		}
	}

	private void LateUpdate()
	{
		if (topLeft != null && bottomRight != null)
		{
			if (topLeft.gameObject.activeInHierarchy)
			{
				Vector3 topLeftPoint = sourceCamera.WorldToScreenPoint(topLeft.position);
				Vector3 bottomRightPoint = sourceCamera.WorldToScreenPoint(bottomRight.position);
				Rect rect = new Rect(topLeftPoint.x / Screen.width, bottomRightPoint.y / Screen.height, (bottomRightPoint.x - topLeftPoint.x) / Screen.width, (topLeftPoint.y - bottomRightPoint.y) / Screen.height);
				float size = fullSize * rect.height;
				if (rect != mCam.rect)
				{
					mCam.rect = rect;
				}
				if (mCam.orthographicSize != size)
				{
					mCam.orthographicSize = size;
				}
				mCam.enabled = true;
			}
			else
			{
				mCam.enabled = false;
			}
		}
	}
}
