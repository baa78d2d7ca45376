/*
 * A monster in the room or in battle, run as a small state machine. ZERO means idle or walking;
 * JUMP and ATTACK play a timed motion and then return to ZERO; DEATH shrinks it and stays.
 * ChangeMonster sets the form and its parameters, DoJump and DoAttack start motions through
 * DoMotion, and UpdateMonster moves the transform each frame. Turning can be delayed by a
 * countdown, and idle monsters walk to random targets within ±3 units.
 */
using UnityEngine;

// 部屋やバトルのモンスター
public class Monster : ObjBase
{
    private enum STATE
    {
        ZERO,
        ATTACK,
        JUMP,
        DEATH,
    }

    // 歩く速さと範囲
    private const float WALK_SPEED = 1.0f;
    /// <summary>
    /// Walk targets are picked between -3 and 3.
    /// </summary>
    private const float WALK_AREA_X = 3.0f;
    private const float JUMP_TIME = 0.5f;
    private const float JUMP_HEIGHT = 0.5f;
    private const float DEATH_TIME = 1.0f;
    /// <summary>
    /// Flying forms rest at y = 1, and their motions are measured from there.
    /// </summary>
    private const float FLY_HEIGHT = 1.0f;

    private MonsterId.ID mMonsterId;
    /// <summary>
    /// A single object, refilled by SetParam on each ChangeMonster.
    /// </summary>
    private MonsterParamData mParam = new MonsterParamData();
    private STATE mState;
    private bool mLeftFlg;
    private bool mDontMoveFlg;
    /// <summary>
    /// A countdown; the new facing is applied only when it runs out.
    /// </summary>
    private float mTurnTime;
    private float mTargetX;
    /// <summary>
    /// The x that attack and jump offsets are measured from.
    /// </summary>
    private float mBaseX;
    private float mStateTime;
    private float mMotionTime;
    private float mMotionDistanceX;
    private float mMotionDistanceY;
    private int mMotionCount;
    private SoundId.ID mHitSe;

    protected override void SubAwake()
    {
        base.SubAwake();
        mMonsterId = MonsterId.ID.ZERO;
        mState = STATE.ZERO;
        mLeftFlg = true;
        mDontMoveFlg = false;
    }

    public MonsterId.ID GetMonsterId()
    {
        return mMonsterId;
    }

    // 姿を変える
    // effect: 登場の演出をするか
    public void ChangeMonster(MonsterId.ID id, bool effect)
    {
        mMonsterId = id;
        MonsterParamMaster.SetParam(ref mParam, id);
        mState = STATE.ZERO;
        // The ZERO form is scaled to zero, so it is invisible. Other forms get scale 1, which also
        // undoes the shrink from DEATH.
        transform.localScale = (id == MonsterId.ID.ZERO) ? Vector3.zero : Vector3.one;
        Vector3 pos = transform.localPosition;
        // The target is reset to where the monster stands, so it does not walk toward an older
        // target.
        mTargetX = pos.x;
        pos.y = (mParam.mFlyFlg) ? FLY_HEIGHT : 0.0f;
        transform.localPosition = pos;
        if (effect && id != MonsterId.ID.ZERO)
        {
            DoJump();
        }
    }

    // 向きを変える
    public void ChangeLeftFlg(bool flg, bool instant, float turnTime)
    {
        mLeftFlg = flg;
        mTurnTime = (instant) ? 0.0f : turnTime;
        if (mTurnTime <= 0.0f)
        {
            // A left flag gives a y rotation of 0; right gives 180.
            transform.localRotation = Quaternion.Euler(0.0f, (flg) ? 0 : 180, 0.0f);
        }
    }

    public bool IsLeft()
    {
        return mLeftFlg;
    }

    // 止まる時だけ歩くのをやめる
    public void SetDontMoveFlg(bool flg)
    {
        // Only the change from moving to stopped pins the target to the current x, so after
        // resuming the monster stays put until Walk rolls a new target.
        if (flg && !mDontMoveFlg)
        {
            mTargetX = transform.localPosition.x;
        }
        mDontMoveFlg = flg;
    }

    // 置き直す（跳ねている途中でもその場所で跳ねる）
    public void SetPositionX(float x)
    {
        Vector3 pos = transform.localPosition;
        pos.x = x;
        transform.localPosition = pos;
        // Both base and target move, so a jump in progress goes on around the new x.
        mBaseX = x;
        mTargetX = x;
    }

    // 攻撃中や倒れた後でないか（跳ねている間は良し）
    public bool IsFree()
    {
        // A monster with the ZERO form is never free.
        return (mState == STATE.ZERO || mState == STATE.JUMP) && mMonsterId != MonsterId.ID.ZERO;
    }

    // その場で跳ねる
    public void DoJump()
    {
        // A 0.5 s hop in place, 0.5 units high.
        DoMotion(STATE.JUMP, JUMP_TIME, 0.0f, JUMP_HEIGHT, 1);
    }

    // 攻撃の動き（前に出て跳ねて戻る）
    public void DoAttack(float motionTime, float distanceX, float distanceY, int count, SoundId.ID startSe, SoundId.ID hitSe)
    {
        DoMotion(STATE.ATTACK, motionTime, distanceX, distanceY, count);
        // Set after DoMotion, because DoMotion clears mHitSe.
        mHitSe = hitSe;
        AudioManager.Instance.PlayOneShotSe(startSe);
    }

    // 倒れて消える
    public void DoDeath()
    {
        mState = STATE.DEATH;
        // Nothing in this class leaves DEATH except ChangeMonster, which resets the state.
        mStateTime = DEATH_TIME;
    }

    public void UpdateMonster(float deltaTime)
    {
        if (mTurnTime > 0.0f)
        {
            mTurnTime -= deltaTime;
            if (mTurnTime <= 0.0f)
            {
                transform.localRotation = Quaternion.Euler(0.0f, (mLeftFlg) ? 0 : 180, 0.0f);
            }
        }

        Vector3 pos = transform.localPosition;
        float baseY = (mParam.mFlyFlg) ? FLY_HEIGHT : 0.0f;
        switch (mState)
        {
            case STATE.ZERO:
                if (!mDontMoveFlg && mMonsterId != MonsterId.ID.ZERO && !mParam.IsEgg())
                {
                    Walk(ref pos, deltaTime);
                }
                pos.y = baseY;
                break;
            case STATE.ATTACK:
            case STATE.JUMP:
                mStateTime -= deltaTime;
                // rate runs from 0 to 1. With motionTime 0.5 and 0.25 s left, rate is 0.5, so x is
                // at the full forward distance and a one-hop y is at its peak. With count 2,
                // |sin(2π·rate)| touches 0 at the midpoint, making two hops.
                float rate = (mStateTime > 0.0f) ? 1.0f - mStateTime / mMotionTime : 1.0f;
                // A monster facing left moves forward along -x.
                float dir = (mLeftFlg) ? -1.0f : 1.0f;
                pos.x = mBaseX + dir * mMotionDistanceX * Mathf.Sin(Mathf.PI * rate);
                pos.y = baseY + mMotionDistanceY * Mathf.Abs(Mathf.Sin(Mathf.PI * mMotionCount * rate));
                // The hit sound plays once, at the first frame past the halfway point; clearing it
                // to SE_ZERO stops it from repeating.
                if (mState == STATE.ATTACK && rate >= 0.5f && mHitSe != SoundId.ID.SE_ZERO)
                {
                    AudioManager.Instance.PlayOneShotSe(mHitSe);
                    mHitSe = SoundId.ID.SE_ZERO;
                }
                if (mStateTime <= 0.0f)
                {
                    mState = STATE.ZERO;
                    // The target becomes where the motion ended, so walking does not pull the
                    // monster back.
                    mTargetX = pos.x;
                }
                break;
            case STATE.DEATH:
                if (mStateTime > 0.0f)
                {
                    mStateTime -= deltaTime;
                    // y scale falls linearly from 1 to 0 over 1 s; with 0.25 s left it is 0.25.
                    // The position is left where it was.
                    float scale = (mStateTime > 0.0f) ? mStateTime / DEATH_TIME : 0.0f;
                    transform.localScale = new Vector3(1.0f, scale, 1.0f);
                }
                break;
        }
        transform.localPosition = pos;
    }

    private void DoMotion(STATE state, float motionTime, float distanceX, float distanceY, int count)
    {
        mState = state;
        mMotionTime = motionTime;
        mStateTime = mMotionTime;
        mMotionDistanceX = distanceX;
        mMotionDistanceY = distanceY;
        mMotionCount = count;
        mBaseX = transform.localPosition.x;
        mHitSe = SoundId.ID.SE_ZERO;
    }

    // 行き先まで歩いて、着いたら次の行き先を決める
    private void Walk(ref Vector3 pos, float deltaTime)
    {
        float diff = mTargetX - pos.x;
        // Within one frame's step of the target, the monster snaps to it. Each such frame has a 1%
        // chance (100 of GetRand's 10001 values) to pick a new target in [-3, 3]; that averages
        // about 100 frames, or 3.3 s at 30 frames a second.
        if (Mathf.Abs(diff) <= WALK_SPEED * deltaTime)
        {
            pos.x = mTargetX;
            if (RandomManager.Instance.GetRand() < 0.01f)
            {
                mTargetX = (RandomManager.Instance.GetRand() * 2.0f - 1.0f) * WALK_AREA_X;
            }
            return;
        }
        bool left = diff < 0.0f;
        if (left != mLeftFlg)
        {
            // The monster starts moving the new way at once, while its rotation flips only after
            // 0.2 s.
            ChangeLeftFlg(left, false, 0.2f);
        }
        pos.x += (left ? -1.0f : 1.0f) * WALK_SPEED * deltaTime;
    }
}
