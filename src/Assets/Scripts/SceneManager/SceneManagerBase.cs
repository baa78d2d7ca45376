/*
 * Base class for scene controllers: Unity's Start, Update and OnApplicationPause each forward to
 * an empty virtual Sub hook that subclasses override. Each frame, Update handles Escape as the
 * back key, then fades the curtain, then runs the subclass update, then runs the per-second tick
 * that adds play time to the save data. Pausing runs the pause hook and then saves the game data.
 */
using UnityEngine;
using UnityEngine.UI;

// 各シーンの管理クラスの親
public class SceneManagerBase : MonoBehaviour
{
    // カーテンが開く時間
    private const float CURTAIN_TIME = 0.5f;

    public Image IMAGE_CURTAIN;

    private float mSecCount;
    private float mCurtainTime;

    void Start()
    {
        mSecCount = 0.0f;
        mCurtainTime = 0.0f;
        SubStart();
    }

    void Update()
    {
        float deltaTime = Time.deltaTime;

        // バックキー
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            SubBackKeyAction();
        }

        UpdateCurtain(deltaTime);
        SubUpdate(deltaTime);

        // １秒毎の処理
        mSecCount += deltaTime;
        // A long frame can carry more than a second: 0.9 s left over plus a 1.3 s delta gives 2.2,
        // so the loop runs twice and keeps 0.2.
        while (mSecCount >= 1.0f)
        {
            mSecCount -= 1.0f;
            Global.Instance.GetSaveData().AddPlayTime(1);
            SubUpdateBySec();
        }
    }

    void OnApplicationPause(bool pauseStatus)
    {
        if (pauseStatus)
        {
            SubOnPauseAction();
            Global.Instance.SaveGameData();
        }
        else
        {
            SubOnResumeAction();
        }
    }

    protected virtual void SubStart()
    {
    }

    protected virtual void SubUpdate(float deltaTime)
    {
    }

    protected virtual void SubUpdateBySec()
    {
    }

    protected virtual void SubOnPauseAction()
    {
    }

    protected virtual void SubOnResumeAction()
    {
    }

    protected virtual void SubBackKeyAction()
    {
    }

    // カーテンを開ける（フェードアウト）
    protected void OpenCurtain()
    {
        mCurtainTime = CURTAIN_TIME;
        IMAGE_CURTAIN.gameObject.SetActive(true);
    }

    private void UpdateCurtain(float deltaTime)
    {
        if (mCurtainTime <= 0.0f)
        {
            return;
        }
        mCurtainTime -= deltaTime;
        Color col = IMAGE_CURTAIN.color;
        // Alpha falls linearly from 1 to 0, so 0.25 s left of 0.5 gives 0.5, and it is pinned to 0
        // once time runs out.
        col.a = (mCurtainTime > 0.0f) ? mCurtainTime / CURTAIN_TIME : 0.0f;
        IMAGE_CURTAIN.color = col;
        if (mCurtainTime <= 0.0f)
        {
            IMAGE_CURTAIN.gameObject.SetActive(false);
        }
    }
}
