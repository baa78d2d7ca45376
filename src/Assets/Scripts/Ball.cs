/*
 * A ball that rolls sideways at a fixed speed while bouncing a set number of times. DoStart sets
 * up the roll and plays a bounce sound. UpdateBall, called each frame, moves the ball and returns
 * true once every bounce is done.
 */
using UnityEngine;

// ボール（弾みながら転がる）
public class Ball : ObjBase
{
    private const float ROLL_SPEED = 2.0f;

    private bool mLeftFlg;
    private float mHeight;
    private float mBoundTime;
    private int mBoundNum;
    private float mTime;

    protected override void SubAwake()
    {
        base.SubAwake();
        mTime = 0.0f;
        mBoundNum = 0;
    }

    public void DoStart(bool leftFlg, float height, float boundTime, int boundNum)
    {
        mLeftFlg = leftFlg;
        mHeight = height;
        mBoundTime = boundTime;
        mBoundNum = boundNum;
        mTime = 0.0f;
        AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_BOUND_BALL);
    }

    // 動きが終わったらtrue
    public bool UpdateBall(float deltaTime)
    {
        // A boundTime of 0.5 with 3 bounces ends after 1.5 s.
        float endTime = mBoundTime * mBoundNum;
        int prevBound = (int)(mTime / mBoundTime);
        mTime += deltaTime;
        if (mTime >= endTime)
        {
            mTime = endTime;
        }
        else if ((int)(mTime / mBoundTime) != prevBound)
        {
            AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_BOUND_BALL);
        }
        Vector3 pos = transform.localPosition;
        // A true mLeftFlg moves the ball toward +x.
        pos.x += ROLL_SPEED * deltaTime * ((mLeftFlg) ? 1 : -1);
        // Each bounce is a half-sine arch of height mHeight. At the end mTime % mBoundTime is 0,
        // so the ball rests at y = 0.
        pos.y = mHeight * Mathf.Sin(Mathf.PI * (mTime % mBoundTime) / mBoundTime);
        transform.localPosition = pos;
        return mTime >= endTime;
    }
}
