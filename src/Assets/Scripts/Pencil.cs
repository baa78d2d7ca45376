using UnityEngine;

// 鉛筆（机の上で書く）
public class Pencil : ObjBase
{
    private const float WRITE_TIME = 2.0f;
    private const float WRITE_SPEED = 4.0f;

    private float mTime;
    private bool mLeftFlg;

    protected override void SubAwake()
    {
        base.SubAwake();
        mTime = 0.0f;
        mLeftFlg = true;
    }

    public void DoStart(bool leftFlg)
    {
        mLeftFlg = leftFlg;
        mTime = WRITE_TIME;
        AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_PAPER);
    }

    // 動きが終わったらtrue
    public bool UpdatePencil(float deltaTime)
    {
        mTime -= deltaTime;
        float angle = (mTime > 0.0f) ? 20.0f * Mathf.Sin(WRITE_SPEED * Mathf.PI * mTime) : 0.0f;
        transform.localRotation = Quaternion.Euler(0.0f, (mLeftFlg) ? 0 : 180, angle);
        return mTime <= 0.0f;
    }
}
