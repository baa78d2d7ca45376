using UnityEngine;
using UnityEngine.UI;

// バトルのライフバー
public class BattleLifeBar : MonoBehaviour {
	// 減ったゲージが追いつく速さ（1秒あたりの割合）
	private const float BAR_SPEED = 1.0f;
	// ダメージ表示時間
	private const float DAMAGE_PRINT_TIME = 1.0f;

	public Image	IMAGE_BAR;
	public Text		TEXT_LIFE;
	public Text		TEXT_DAMAGE;

	private int		mMaxLife;
	private int		mCurrentLife;
	private float	mBarRate;
	private float	mDamagePrintTime;

	public void InitLife(int life) {
		mMaxLife			= life;
		mCurrentLife		= life;
		mBarRate			= 1.0f;
		mDamagePrintTime	= 0.0f;
		IMAGE_BAR.fillAmount	= mBarRate;
		TEXT_LIFE.text			= mCurrentLife + " / " + mMaxLife;
		TEXT_DAMAGE.gameObject.SetActive(false);
	}

	public void UpdateLifeBar(float deltaTime) {
		float target = (float)mCurrentLife / mMaxLife;
		// The bar only moves down, by the full width per second: going from 1.0 to 0.4 takes 0.6
		// s.
		if (mBarRate > target) {
			mBarRate -= BAR_SPEED * deltaTime;
			if (mBarRate < target) {
				mBarRate = target;
			}
			IMAGE_BAR.fillAmount = mBarRate;
		}
		if (mDamagePrintTime > 0.0f) {
			mDamagePrintTime -= deltaTime;
			if (mDamagePrintTime <= 0.0f) {
				TEXT_DAMAGE.gameObject.SetActive(false);
			}
		}
	}

	public int GetCurrentLife() {
		return mCurrentLife;
	}

	public void AddDamage(int damage, bool critical) {
		// Life clamps at 0, but the shown damage keeps the full amount: 50 life hit for 80 shows
		// "-80" and "0 / max".
		mCurrentLife -= damage;
		if (mCurrentLife < 0) {
			mCurrentLife = 0;
		}
		TEXT_LIFE.text		= mCurrentLife + " / " + mMaxLife;
		TEXT_DAMAGE.text	= "-" + damage;
		TEXT_DAMAGE.gameObject.SetActive(true);
		mDamagePrintTime	= DAMAGE_PRINT_TIME;
	}
}
