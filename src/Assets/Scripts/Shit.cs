/*
 * Controls the dropping object that appears beside the pet and is flushed away, along with its
 * flush button. DoAppearance and DoDisappearance set the exist flag at once and either switch
 * SHIT_GROUP immediately or start a timed scale animation with a sound effect. UpdateShit must be
 * called every frame to advance that animation and to swap the two frame objects every 0.6 seconds
 * while the group is visible. mState tracks only the animation, while mExistFlg is the logical
 * presence that IsExist reports.
 */
using UnityEngine;
using UnityEngine.UI;

public class Shit : ObjBase
{
  // フレームを切り替える間隔
  private const float POSE_INTERVAL = 0.6f;

  public GameObject SHIT_GROUP;
  public GameObject OBJ_SHIT1;
  public GameObject OBJ_SHIT2;
  public Button BTN_FLOW_SHIT;

  // 左がわかのフラグ
  private bool mLeftFlg;

  private enum STATE
  {
    ZERO,
    APPEARANCE,
    DISAPPEARANCE,
  }

  private STATE mState;

  private float mChangeTime;
  private float mCurrentTime;
  /// <summary>
  /// Not set in SubAwake, so it starts false and the first DoAppearance is accepted.
  /// </summary>
  private bool mExistFlg;

  private float mPoseCount;

  // 初期化処理
  protected override void SubAwake()
  {
    base.SubAwake();
    mLeftFlg = true;
    mState = STATE.ZERO;
    mChangeTime = 1.0f;
    mCurrentTime = 0.0f;
    mPoseCount = 0.0f;
  }

  // 開始処理
  protected override void SubStart()
  {
    base.SubStart();
  }

  public void UpdateShit(float deltaTime)
  {
    switch (mState)
    {
      case STATE.ZERO:
        break;
      case STATE.APPEARANCE:
        // Growth is linear over mChangeTime; 0.1 seconds into the 0.25-second appearance, the
        // scale factor is 0.4.
        mCurrentTime += deltaTime;
        if (mCurrentTime >= mChangeTime)
        {
          ChangeScale(1.0f);
          mState = STATE.ZERO;
        }
        else
        {
          ChangeScale(mCurrentTime / mChangeTime);
        }
        break;
      case STATE.DISAPPEARANCE:
        mCurrentTime += deltaTime;
        // SHIT_GROUP is hidden only when the shrink ends; until then it stays visible while
        // IsExist already returns false.
        if (mCurrentTime >= mChangeTime)
        {
          SHIT_GROUP.SetActive(false);
          mState = STATE.ZERO;
          mExistFlg = false;
        }
        else
        {
          ChangeScale(1.0f - mCurrentTime / mChangeTime);
        }
        break;
    }

    // The frame swap runs in any state, as long as the group is active in the hierarchy.
    if (SHIT_GROUP.activeInHierarchy)
    {
      mPoseCount += deltaTime;
      if (mPoseCount >= POSE_INTERVAL)
      {
        mPoseCount = 0.0f;
        // ふれーむを切り替える処理
        if (OBJ_SHIT1.activeInHierarchy)
        {
          OBJ_SHIT1.SetActive(false);
          OBJ_SHIT2.SetActive(true);
        }
        else
        {
          OBJ_SHIT1.SetActive(true);
          OBJ_SHIT2.SetActive(false);
        }
      }
    }
  }

  public bool IsExist()
  {
    return mExistFlg;
  }

  // 左がわにいるか
  public bool IsLeft()
  {
    return mLeftFlg;
  }

  public void ChangeLeftFlg(bool flg)
  {
    // Left keeps yaw at 0 and right turns the object 180° about y.
    this.gameObject.transform.localRotation = Quaternion.Euler(0.0f, (flg) ? 0 : 180, 0.0f);
    mLeftFlg = flg;
  }

  public void DoAppearance(bool instant)
  {
    // A second call while the object exists does nothing, so the sound does not replay. Because
    // the flag clears as soon as a shrink starts, a call during the shrink switches to growing
    // from zero.
    if (mExistFlg)
    {
      return;
    }
    mExistFlg = true;
    if (instant)
    {
      mState = STATE.ZERO;
      SHIT_GROUP.SetActive(true);
      ChangeScale(1.0f);
    }
    else
    {
      // The animated appearance takes 0.25 seconds; the instant path skips the sound.
      mChangeTime = 0.25f;
      mCurrentTime = 0.0f;
      mState = STATE.APPEARANCE;
      SHIT_GROUP.SetActive(true);
      ChangeScale(0.0f);
      AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_LETS_SHIT);
    }
    BTN_FLOW_SHIT.gameObject.SetActive(true);
  }

  public void DoDisappearance(bool instant)
  {
    // Calls are ignored when the object is absent or already shrinking.
    if (!mExistFlg || mState == STATE.DISAPPEARANCE)
    {
      return;
    }
    mExistFlg = false;
    if (instant)
    {
      mState = STATE.ZERO;
      SHIT_GROUP.SetActive(false);
    }
    else
    {
      mChangeTime = 0.5f;
      mCurrentTime = 0.0f;
      mState = STATE.DISAPPEARANCE;
      // The group is reactivated and set to full scale so the 0.5-second shrink always starts from
      // the full size.
      SHIT_GROUP.SetActive(true);
      ChangeScale(1.0f);
      AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_FLOW_SHIT);
    }
    BTN_FLOW_SHIT.gameObject.SetActive(false);
  }

  private void ChangeScale(float scale)
  {
    // The z scale is twice x and y, so a factor of 1 gives (0.2, 0.2, 0.4).
    SHIT_GROUP.transform.localScale = new Vector3(scale * 0.2f, scale * 0.2f, scale * 0.4f);
  }
}
