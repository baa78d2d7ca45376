/*
 * Fits the main camera to a 2:3 (ASPECT_X:ASPECT_Y) view on awake and sizes the camera named
 * "Camera3D_End" from that result. calcAspect returns a full-width viewport rect that is shortened
 * and centered vertically when the screen is narrower than the target, and the end camera then
 * fills half of the bottom band.
 */
using UnityEngine;

public class MainCamera : MonoBehaviour
{
  public float ASPECT_X = 2.0f;
  public float ASPECT_Y = 3.0f;
  // Use this for initialization
  void Awake()
  {
    resetAspet();
  }

  // Update is called once per frame
  void Update()
  {
  }
	
  // カメラの描画領域をリセット
  void resetAspet()
  {
    Camera mainCamera = GetComponent<Camera>();
    Rect mainRect = calcAspect(ASPECT_X, ASPECT_Y);
    mainCamera.rect = mainRect;
    // This lookup needs a scene object named "Camera3D_End" with a Camera component. With
    // mainRect.y of 0.078, the end camera covers the bottom 0.039 of the screen.
    Camera endCamera = GameObject.Find ("Camera3D_End").GetComponent<Camera>();
    Rect endRect = new Rect(0.0f, 0.0f, 1.0f, mainRect.y / 2.0f);
    endCamera.rect = endRect;
  }

  /// <summary>
  /// 横と縦から、幅になる値を返す
  /// </summary>
  Rect calcAspect(float width, float height)
  {
    // 目標アスペクト比
    float targetAspect = width / height;
    // 画面アスペクト比
    float windowAspect = (float)Screen.width / Screen.height;
    // 目標アスペクト比と画面アスペクト比の比率
    float scaleHeight = windowAspect / targetAspect;
    // 上下左右の黒枠の領域
    Rect _rect = new Rect(0.0f, 0.0f, 1.0f, 1.0f);
    // For a 9:16 screen, windowAspect is 0.5625 against a target of 0.667, so scaleHeight is 0.844
    // and the rect becomes y = 0.078 and height = 0.844.
    if (1.0f >= scaleHeight)
    {
      _rect.x = 0f;
      _rect.y = (1.0f - scaleHeight) / 2.0f;
      _rect.width = 1.0f;
      _rect.height = scaleHeight;
    }
    else
    {
      float scaleWidth = 1.0f / scaleHeight;
      _rect.x = 0f;
      // A screen wider than the target keeps the whole viewport, with no side bars.
      _rect.y = 0f;
      _rect.width = 1.0f;
      _rect.height = 1.0f;
    }

    return _rect;
  }
}
