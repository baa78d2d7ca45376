/*
 * Shows the current monster's header and status: level and species label, editable name, life
 * rings, life text, weight, stomach and energy percentages. It caches the monster id, level and
 * custom name so that UpdateDefaultName, UpdateLevel and UpdateOriginalName can rebuild the label
 * or the name from the cached values. UpdateMonsterInfo reads the status values from the global
 * save data and monster parameters on each call.
 */
using UnityEngine;
using UnityEngine.UI;

public class MonsterInfo : MonoBehaviour {
	public Image	IMAGE_LIFE_RING;
	public Image	IMAGE_LIFE_RING_SEC;
	public Image	IMAGE_EDIT_MARK;
	public Text		TEXT_LEVEL;			/* Lv1 ポヨン */
	public InputField INPUT_NAME;

	public Text		TEXT_LIFE;			/* 寿命 */
	public Text		TEXT_WEIGHT;		/* 体重 */
	public Text		TEXT_STOMACH;		/* 空腹 */
	public Text		TEXT_ENERGY;		/* 元気 */
	public Text		TEXT_TAP_LIFE;

	private MonsterId.ID mCacheMonsterId;
	private int mCacheLevel;
	private string mCacheOriginalName;

	void Awake () {
		mCacheMonsterId = MonsterId.ID.ZERO;
		mCacheLevel = 1;
		mCacheOriginalName = string.Empty;
	}

	public void UpdateDefaultName( MonsterId.ID id ) {
		var eng = Global.Instance.IsEnglish();
		INPUT_NAME.characterLimit = eng ? 20 : 12;
		// A species change reapplies the cached custom name, so an empty custom name switches the
		// default name to the new species.
		if (mCacheMonsterId != id) {
			mCacheMonsterId = id;
			UpdateOriginalName (mCacheOriginalName);
		}
		if (id != MonsterId.ID.ZERO) {
			TEXT_LEVEL.text = "Lv" + mCacheLevel + " " + MonsterId.GetName (id, eng);
		} else {
			TEXT_LEVEL.text = string.Empty;
		}
	}

	public void UpdateLevel( int level ) {
		mCacheLevel = level;
		var eng = Global.Instance.IsEnglish ();
		if (mCacheMonsterId != MonsterId.ID.ZERO) {
			TEXT_LEVEL.text = "Lv" + mCacheLevel + " " + MonsterId.GetName (mCacheMonsterId, eng);
		} else {
			TEXT_LEVEL.text = string.Empty;
		}
	}

	public void UpdateOriginalName( string name ) {
		mCacheOriginalName = name;
		bool edit_mark_active = false;

		// A custom name takes priority. With none, the species name becomes the default, with a
		// suffix in Japanese. The edit mark appears only for that default name, and only while the
		// monster is an egg.
		if (name.Length > 0) {
			INPUT_NAME.text = name;
		} else if (mCacheMonsterId != MonsterId.ID.ZERO) {
			bool eng = Global.Instance.IsEnglish ();
			if (eng) {
				INPUT_NAME.text = MonsterId.GetName (mCacheMonsterId, eng);
			} else {
				INPUT_NAME.text = MonsterId.GetName (mCacheMonsterId, eng) + "ちゃん";
			}
			edit_mark_active = true;
		} else {
			INPUT_NAME.text = string.Empty;
		}
		IMAGE_EDIT_MARK.gameObject.SetActive(edit_mark_active && Global.Instance.GetMonsterParam().IsEgg());
	}

	public void UpdateMonsterInfo() {
		/* リングゲージ */
		if (Global.Instance.GetMonsterParam().mMaxLife <= 0) {
			IMAGE_LIFE_RING.fillAmount = 0.0f;
			UpdateLifeRingSec(0);
			TEXT_LIFE.text = "-";
		} else {
			int nLife = Global.Instance.GetSaveData().mLife;
			IMAGE_LIFE_RING.fillAmount = (float)nLife / Global.Instance.GetMonsterParam().mMaxLife;
			UpdateLifeRingSec(nLife);

			// 残り寿命は日数・時間を合わせて3文字以内で表現する
			if (Global.Instance.IsEnglish()) {
				// 残り寿命
				if( nLife >= 86400 ) {
					// Days get one truncated decimal from tenths of a day: 129600 seconds gives 1
					// and 43200 / 8640 = 5, shown as "1.5". Hours work the same way with
					// 360-second tenths.
					TEXT_LIFE.text = (nLife / 86400) + "." + (nLife % 86400) / 8640 + "\nday";
				} else if( nLife >= 3600 ) {
					TEXT_LIFE.text = (nLife / 3600) + "." + (nLife % 3600) / 360 + "\nhr";
				} else if( nLife >= 60 ) {
					TEXT_LIFE.text = (nLife / 60) + "\nmin";
				} else {
					TEXT_LIFE.text = nLife + "\nsec";
				}
			} else {
				// 残り寿命
				if( nLife >= 86400 ) {
					TEXT_LIFE.text = (nLife / 86400) + "." + (nLife % 86400) / 8640 + "\n日";
				} else if( nLife >= 3600 ) {
					TEXT_LIFE.text = (nLife / 3600) + "." + (nLife % 3600) / 360 + "\n時間";
				} else if( nLife >= 60 ) {
					TEXT_LIFE.text = (nLife / 60) + "\n分";
				} else {
					TEXT_LIFE.text = nLife + "\n秒";
				}
			}
		}

		/* 体重 */
		TEXT_WEIGHT.text = Global.Instance.GetSaveData().mWeight + "g";

		/* 空腹度 */
		if (Global.Instance.GetMonsterParam().mStomachSize <= 0) {
			TEXT_STOMACH.text = "0%";
		} else {
			// Rounded to the nearest percent: 3 of 8 gives 37.5 + 0.5, shown as 38%.
			float fStomach = (float)Global.Instance.GetSaveData().mStomach / Global.Instance.GetMonsterParam().mStomachSize;
			TEXT_STOMACH.text = (int)(100f * fStomach + 0.5f) + "%";
		}
		
		/* 元気度 */
		float fEnergy = 0.0f;
		if (Global.Instance.GetMonsterParam().mEnergyTankSize > 0) {
			fEnergy = (float)Global.Instance.GetSaveData().mEnergy / Global.Instance.GetMonsterParam().mEnergyTankSize;
		}
		TEXT_ENERGY.text = (int)(100f * fEnergy + 0.5f) + "%";
	}

	public void UpdateLifeRingSec( int life ) {
		// 魔法リング
		if (life <= 0) {
			IMAGE_LIFE_RING_SEC.fillAmount = 0;
		} else if( life >= 60 ) {
			// Past one minute, the ring shows the current minute's seconds plus one: 125 gives (5
			// + 1) / 60 = 0.1. Below a minute it is life / 60.
			IMAGE_LIFE_RING_SEC.fillAmount = ((life % 60)+1f) / 60f;
		} else {
			IMAGE_LIFE_RING_SEC.fillAmount = life / 60f;
		}

		// タップ寿命時間テキスト（日は表示しない）
		if (life < 0) {
			life = 0;
		}
		// Days are folded into the hour field, which can grow past two digits: 3725 gives
		// 01:02:05, and 90000 gives 25:00:00.
		TEXT_TAP_LIFE.text =
			(life / 3600).ToString("00") + ":" +
			((life % 3600) / 60).ToString("00") + ":" +
				(life % 60).ToString("00");
	}

	/*
	 * 名前を変更したとき
	 */
	public void OnNameChanged() {
		AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_BUTTON);
		// The edited text is written to save data before the refresh, so clearing the field falls
		// back to the default name.
		Global.Instance.GetSaveData ().mName = INPUT_NAME.text;
		UpdateOriginalName (Global.Instance.GetSaveData ().mName);
	}
}
