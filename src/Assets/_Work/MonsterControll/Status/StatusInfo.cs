/*
 * Shows the six saved stats and keeps the monster's level in step. UpdateStatus compares each stat
 * with a cached copy and rewrites only the labels whose value changed. If any changed, it
 * recomputes the level and passes it to MonsterInfo. Stats are stored at ten times the shown
 * value.
 */
using UnityEngine;
using UnityEngine.UI;

public class StatusInfo : MonoBehaviour {
    /// CODEGEN GENERATED BEGIN ///
    public Text TEXT_HP;  /* Foreign Object Reference */
    public Text TEXT_POW;
    public Text TEXT_INT;
    public Text TEXT_VIT;
    public Text TEXT_MEN;
    public Text TEXT_SPD;
    public MonsterInfo MONSTER_INFO; /* Foreign Object Reference */
    /// CODEGEN GENERATED END ///

    private int mCacheHp;
    private int mCachePow;
    private int mCacheInt;
    private int mCacheVit;
    private int mCacheMen;
    private int mCacheSpd;

	// Use this for initialization
	void Start () {
        // Because the caches start at 0, the first UpdateStatus rewrites every label whose saved
        // stat is not 0.
        mCacheHp = 0;
        mCachePow = 0;
        mCacheInt = 0;
        mCacheVit = 0;
        mCacheMen = 0;
        mCacheSpd = 0;
	}

    public void UpdateStatus() {
        bool changed = false;
        SaveData data = Global.Instance.GetSaveData();
        if (mCacheHp != data.mStatusHp) {
            mCacheHp = data.mStatusHp;
            // Uses integer division, so a stored 157 shows as 15.
            TEXT_HP.text = (mCacheHp/10).ToString();
            changed = true;
        }
        if (mCachePow != data.mStatusPow) {
            mCachePow = data.mStatusPow;
            TEXT_POW.text = (mCachePow / 10).ToString();
            changed = true;
        }
        if (mCacheInt != data.mStatusInt) {
            mCacheInt = data.mStatusInt;
            TEXT_INT.text = (mCacheInt / 10).ToString();
            changed = true;
        }
        if (mCacheVit != data.mStatusVit) {
            mCacheVit = data.mStatusVit;
            TEXT_VIT.text = (mCacheVit / 10).ToString();
            changed = true;
        }
        if (mCacheMen != data.mStatusMen) {
            mCacheMen = data.mStatusMen;
            TEXT_MEN.text = (mCacheMen / 10).ToString();
            changed = true;
        }
        if (mCacheSpd != data.mStatusSpd) {
            mCacheSpd = data.mStatusSpd;
            TEXT_SPD.text = (mCacheSpd / 10).ToString();
            changed = true;
        }

        if (changed) {
            // Each stat is divided separately before summing, then 5 is subtracted; for example,
            // six stats of 10 give 6 - 5 = 1.
            var level = mCacheHp / 10 + mCachePow / 10 + mCacheInt / 10 + mCacheVit / 10 + mCacheMen / 10 + mCacheSpd / 10;
            MONSTER_INFO.UpdateLevel(level - 5);
        }
    }
}
