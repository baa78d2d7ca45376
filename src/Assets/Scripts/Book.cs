/*
 * A book that opens over 0.25 s, stays open, and closes during its last 0.25 s. DoStart sets the
 * reading time, and UpdateBook turns it each frame until that time is over.
 */
using UnityEngine;

// 本（開いて読み終わったら閉じる）
public class Book : ObjBase
{
    private const float OPEN_TIME = 0.25f;

    private float mReadTime;
    private float mTime;

    protected override void SubAwake()
    {
        base.SubAwake();
        mReadTime = 0.0f;
        mTime = 0.0f;
    }

    public void DoStart(float readTime)
    {
        mReadTime = readTime;
        mTime = 0.0f;
        AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_PAPER);
    }

    // 動きが終わったらtrue
    public bool UpdateBook(float deltaTime)
    {
        mTime += deltaTime;
        // With readTime 2, at t = 0.1 open = 0.4, giving 36°; at t = 1, open = 4 is clamped to 1,
        // giving 90°.
        float open = Mathf.Min(mTime, mReadTime - mTime) / OPEN_TIME;
        transform.localRotation = Quaternion.Euler(0.0f, 0.0f, 90.0f * ((open > 1.0f) ? 1.0f : ((open < 0.0f) ? 0.0f : open)));
        return mTime >= mReadTime;
    }
}
