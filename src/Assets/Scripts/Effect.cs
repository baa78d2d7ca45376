using UnityEngine;

// 攻撃エフェクト（再生中だけ見える）
public class Effect : MonoBehaviour {
	private const float EFFECT_TIME = 0.5f;

	private float		mEffectTime;

	public void SetLocalPosX(float x) {
		Vector3 pos				= transform.localPosition;
		pos.x					= x;
		transform.localPosition	= pos;
	}

	public void SetLeftFlg(bool flg) {
		transform.localRotation = Quaternion.Euler(0.0f, flg ? 0 : 180, 0.0f);
	}

	public void PlayEffect(EffectId.ID id) {
		// ZERO hides the effect with a zero scale and starts no timer.
		mEffectTime	= (id == EffectId.ID.ZERO) ? 0.0f : EFFECT_TIME;
		transform.localScale = (id == EffectId.ID.ZERO) ? Vector3.zero : Vector3.one;
	}

	public void UpdateEffect(float deltaTime) {
		if (mEffectTime <= 0.0f) {
			return;
		}
		mEffectTime -= deltaTime;
		// The scale grows from 1 toward 2 over 0.5 s (1.5 with 0.25 s left), then drops to 0.
		float scale = (mEffectTime > 0.0f) ? 1.0f + (1.0f - mEffectTime / EFFECT_TIME) : 0.0f;
		transform.localScale = new Vector3(scale, scale, scale);
	}
}
