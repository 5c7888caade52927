/*
 * Fits this camera's viewport to the screen rectangle spanned by two world markers as seen from
 * sourceCamera, refreshed in LateUpdate each frame, and scales the orthographic size by that
 * rectangle's height fraction.
 */
using UnityEngine;

/// <summary>
/// Reference: http://answers.unity3d.com/questions/486063/main-camera-and-gui-camera.html
/// </summary>
[ExecuteInEditMode]
[AddComponentMenu("NGUI/UI/Viewport Camera")]
[RequireComponent(typeof(Camera))]
public class UIViewport : MonoBehaviour
{
		public Camera
				sourceCamera;
		public Transform
				topLeft;
		public Transform
				bottomRight;
		public float
				fullSize = 1f;

		Camera
				mCam;
	
		void Start ()
		{
				mCam = camera;
				if (sourceCamera == null) {
						sourceCamera = Camera.main;
				}
		}
	
		void LateUpdate ()
		{
				if (topLeft != null && bottomRight != null) {
						Vector3
								p1 = sourceCamera.WorldToScreenPoint (topLeft.position);
						Vector3
								p2 = sourceCamera.WorldToScreenPoint (bottomRight.position);
						// Normalized with a bottom-left origin, e.g. p1 (100,500) and p2 (300,200)
						// on a 1000x1000 screen give (0.1, 0.2, 0.2, 0.3) and size fullSize*0.3.
						Rect
								rect = new Rect (p1.x / Screen.width, p2.y / Screen.height, (p2.x - p1.x) / Screen.width, (p1.y - p2.y) / Screen.height);
						float
								size = fullSize * rect.height;

						if (rect != mCam.rect) {
								mCam.rect = rect;
						}
						if (mCam.orthographicSize != size) {
								mCam.orthographicSize = size;
						}
				}
		}
}
