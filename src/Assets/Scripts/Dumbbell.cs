/*
 * A dumbbell that jumps once when DoJump starts a 1 s countdown. UpdateDumbbell raises it on a
 * sine arc to height 1 and back, and returns true once the countdown runs out.
 */
using UnityEngine;

// ダンベル（跳ねて落ちる）
public class Dumbbell : ObjBase
{
    private const float JUMP_TIME = 1.0f;
    private const float JUMP_HEIGHT = 1.0f;

    private float mTime;

    protected override void SubAwake()
    {
        base.SubAwake();
        mTime = 0.0f;
    }

    public void DoJump()
    {
        mTime = JUMP_TIME;
        AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_KARI);
    }

    // 動きが終わったらtrue
    public bool UpdateDumbbell(float deltaTime)
    {
        mTime -= deltaTime;
        Vector3 pos = transform.localPosition;
        // At 0.5 s left, sin(π·0.5) = 1, so the dumbbell is at the peak. Without a jump the
        // countdown is already at or below 0, so y stays 0.
        pos.y = (mTime > 0.0f) ? JUMP_HEIGHT * Mathf.Sin(Mathf.PI * (1.0f - mTime / JUMP_TIME)) : 0.0f;
        transform.localPosition = pos;
        return mTime <= 0.0f;
    }
}
