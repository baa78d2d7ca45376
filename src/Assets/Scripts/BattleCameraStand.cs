/*
 * Orbits a camera rig from touch gestures. Drags build up a clamped two-axis value that
 * UpdateCameraRotate turns into this stand's pitch and yaw, and pinches move the child CAMERA
 * along its local z. Gesture handlers are hooked only while the component is enabled. Start resets
 * rotation and the zoom value but leaves CAMERA's z as the scene placed it, while ResetCamera
 * restores both.
 */
using UnityEngine;

public class BattleCameraStand : MonoBehaviour
{
  // 移動値
  private const float MOVE_SPEED = 1.2f;
  // ズーム値
  private const float ZOOM_SPEED = 0.02f;
  // カメラの初期値
  private const float DEFAULT_ZOOM = -16;
  // カメラの初期回転
  private const float DEFAULT_ROTATE = -300;

  public Camera CAMERA;

  private Vector2 mRotateValue;

  private float mZoom;

  void OnEnable()
  {
    IT_Gesture.onDraggingE += OnDragging;
    IT_Gesture.onPinchE += OnPinch;
  }

  void OnDisable()
  {
    IT_Gesture.onDraggingE -= OnDragging;
    IT_Gesture.onPinchE -= OnPinch;
  }

  void Start()
  {
    mRotateValue = Vector2.zero;
    mRotateValue.y = DEFAULT_ROTATE;
    mZoom = 0.0f;
    UpdateCameraRotate();
  }

  public void ResetCamera()
  {
    mRotateValue.x = 0.0f;
    mRotateValue.y = DEFAULT_ROTATE;
    UpdateCameraRotate();

    mZoom = 0.0f;
    Vector3 pos = CAMERA.transform.localPosition;
    pos.z = DEFAULT_ZOOM + mZoom;
    CAMERA.transform.localPosition = pos;
		
  }
	

  void OnDragging(DragInfo dragInfo) {
    // Each drag adds 1.2 × delta; x is held to −500..500 and y to −800..0, which
    // UpdateCameraRotate maps to yaw −50..50° and pitch 40..0°.
    mRotateValue.x += MOVE_SPEED * dragInfo.delta.x;
    if (mRotateValue.x < -500)
    {
      mRotateValue.x = -500;
    }
    else if (mRotateValue.x > 500)
    {
      mRotateValue.x = 500;
    }
    mRotateValue.y += MOVE_SPEED * dragInfo.delta.y;
    if (mRotateValue.y < -800)
    {
      mRotateValue.y = -800;
    }
    else if (mRotateValue.y > 0)
    {
      mRotateValue.y = 0;
    }
    UpdateCameraRotate();
  }

  void OnPinch(PinchInfo pinfo)
  {
    // The pinch magnitude is divided by the DPI factor before it is applied, and the zoom stays
    // within −5..7, so CAMERA's z ranges from −21 to −9.
    mZoom -= pinfo.magnitude * ZOOM_SPEED / IT_Gesture.GetDPIFactor();
    if (mZoom > 7)
    {
      mZoom = 7;
    }
    else if (mZoom < -5)
    {
      mZoom = -5;
    }

    Vector3 pos = CAMERA.transform.localPosition;
    pos.z = DEFAULT_ZOOM + mZoom;
    CAMERA.transform.localPosition = pos;
  }

  // カメラの回転を更新
  void UpdateCameraRotate()
  {
    // Pitch is y × −0.05 and yaw is x × 0.1, so the default y of −300 gives a 15° pitch.
    this.transform.localRotation = Quaternion.Euler(mRotateValue.y * -0.05f, mRotateValue.x * 0.1f, 0.0f);
  }
}
