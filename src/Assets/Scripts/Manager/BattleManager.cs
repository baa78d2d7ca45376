/*
 * Runs an automatic one-on-one battle between the player's monster and an enemy as a per-frame
 * state machine. SubStart builds the monster's battle data from the save data, sets up life bars
 * and wait counts, and enters ENTRY. SubUpdate advances the state first, then the life bars,
 * monsters, effect, result button slide, screen quake and flash. DoAttack decides damage when an
 * attack starts and stores it in the cache fields. The motion state applies that cached damage to
 * the opposite life bar when its timer runs out. GoBack picks the win or lose path by the enemy's
 * remaining life and loads the Breeding scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class BattleManager : SceneManagerBase {
	// 状態
	private enum STATE : int {
		ZERO = 0,
		ENTRY,
		STATUS_METER_INIT,
		BATTLE_ATTACK_WAIT,
		BATTLE_ATTACK_MOTION,
		RESULT,
	};
	// 定数
	private const float QUAKE_TIME = 0.5f;
	/// <summary>
	/// Quake and flash timers drain at deltaTime times these speeds, so a 0.5 quake or flash lasts
	/// 0.1 seconds of real time.
	/// </summary>
	private const float QUAKE_SPEED = 5.0f;
	private const float FLASH_TIME = 0.5f;
	private const float FLASH_SPEED = 5.0f;
	private const float ENTRY_TIME = 1.5f;
	private const float ATTACK_DISTANCE_X = 2.5f;
	private const float ATTACK_DISTANCE_Y = 0.5f;
	// 参照情報
	public MyDirectionLight		MY_DIRECTION_LIGHT;
	public BattleHeader			BATTLE_HEADER;
	public GameObject			WORLD;
	public Image				IMAGE_FLASH_PANEL;
	public Text					TEXT_SPEED_BUTTON_LABEL;
	public Monster				MONSTER, ENEMY;
	public Effect				EFFECT;
	public BattleLifeBar		LIFEBAR_MONSTER, LIFEBAR_ENEMY;
	public Button				BTN_RESULT;
	// 状態
	private STATE				mState;
	/// <summary>
	/// Counts up as elapsed time in ENTRY and counts down in the other states; ChangeState sets it
	/// per state.
	/// </summary>
	private float				mStateTime;
	private int					mBattleSpeed;
	private float				mQuakeTime;
	private float				mFlashTime;
	private MonsterSimpleData	mMonsterData;
	/// <summary>
	/// Each side's count starts from its rival's speed; the side with the smaller count attacks and
	/// its count is subtracted from the other's.
	/// </summary>
	private int					mMonsterWaitCount, mEnemyWaitCount;
	/// <summary>
	/// Added to the attacker's power or intelligence on every attack and raised by one per attack
	/// from either side, so damage keeps growing as the fight goes on.
	/// </summary>
	private int					mSuddenDeathValue;
	// キャッシュ
	private bool				mAttackCacheMonsterSide;
	private int					mAttackCacheDamage;
	private bool				mAttackCacheMagic;
	private bool				mAttackCacheCritical;
	private AttackId.ID			mAttackCacheAttackId;
	// プロパティ
	private float				mResultButtonBasePosY;

	protected override void SubStart () {
		// 親の初期値セット
		base.SubStart();

		// フレームレート
		Application.targetFrameRate = 30;

		// 地面セット
		MY_DIRECTION_LIGHT.ChangeField(FieldId.ID.PLAIN);

		// 初回想定でのモンスター生成とリセット
		MONSTER.ChangeMonster(Global.Instance.GetMonsterParam().mMonsterId, false);
		MONSTER.ChangeLeftFlg(false, true, 0);
		ENEMY.ChangeMonster(Global.Instance.GetEnemyData().GetParam().mMonsterId, false);
		ENEMY.ChangeLeftFlg(true, true, 0);

		// ステータス初期化
		this.mState					= STATE.ZERO;
		this.mBattleSpeed			= 1;
		this.mStateTime				= 0.0f;
		this.mQuakeTime				= 0.0f;
		this.mFlashTime				= 0.0f;
		this.mAttackCacheMonsterSide= false;
		this.mAttackCacheMagic		= false;
		this.mAttackCacheCritical	= false;
		this.mAttackCacheAttackId	= AttackId.ID.ZERO;
		this.mSuddenDeathValue		= 0;

		RectTransform rt			= BTN_RESULT.transform as RectTransform;
		// Resting Y of the result button, used as the target when it slides up after the result.
		this.mResultButtonBasePosY	= rt.localPosition.y;

		// バトル用データ初期化
		mMonsterData				= new MonsterSimpleData();
		// モンスターデータ
		{
			MonsterId.ID id			= Global.Instance.GetMonsterParam().mMonsterId;
			int aLife				= Global.Instance.GetSaveData().mLife;
			int aHp					= Global.Instance.GetSaveData().mStatusHp;
			int aPow				= Global.Instance.GetSaveData().mStatusPow;
			int aVit				= Global.Instance.GetSaveData().mStatusVit;
			int aInt				= Global.Instance.GetSaveData().mStatusInt;
			int aMen				= Global.Instance.GetSaveData().mStatusMen;
			int aSpd				= Global.Instance.GetSaveData().mStatusSpd;
			mMonsterData.InitDataByData(id, aLife, aHp, aPow, aVit, aInt, aMen, aSpd);
		}
		// バトルヘッダーステータス
		BATTLE_HEADER.SetTargetStatusData(mMonsterData, Global.Instance.GetEnemyData());

		// 初期ライフセット
		LIFEBAR_MONSTER.InitLife(mMonsterData.GetStatusValue(StatusId.ID.HP) / 10 * 100);
		// Integer division drops the last digit before scaling, e.g. HP 57 gives 57 / 10 = 5, then
		// 5 * 100 = 500.
		LIFEBAR_ENEMY.InitLife(Global.Instance.GetEnemyData().GetStatusValue(StatusId.ID.HP) / 10 * 100);

		// 初期モーション
		MONSTER.SetDontMoveFlg(true);
		ENEMY.SetDontMoveFlg(true);

		// モンスターの待ち時間
		this.mMonsterWaitCount	= CalcAttackWaitCount(Global.Instance.GetEnemyData().GetStatusValue(StatusId.ID.SPEED));
		// The counts are crossed on purpose: the monster's count comes from the enemy's speed and
		// the enemy's from the monster's, so the faster side tends to have the smaller count.
		this.mEnemyWaitCount	= CalcAttackWaitCount(this.mMonsterData.GetStatusValue(StatusId.ID.SPEED));

		// バトルスピードフラグ
		this.mBattleSpeed					= 1;
		this.TEXT_SPEED_BUTTON_LABEL.text	= ( Global.Instance.IsEnglish() ? "Speed x":"スピード x") + this.mBattleSpeed;

		// 登場状態へ
		this.ChangeState(STATE.ENTRY);
		AudioManager.Instance.PlayBgm( SoundId.ID.BGM_BATTLE );

		// カーテンオープン
		this.OpenCurtain();
	}

	/// <summary>
	/// State logic runs before the life bars update, so damage applied this frame is shown in the
	/// same frame.
	/// </summary>
	protected override void SubUpdate (float deltaTime) {
		base.SubUpdate(deltaTime);

		// 状態で処理分岐
		this.UpdateByState(deltaTime);

		// ライフバー更新
		LIFEBAR_MONSTER.UpdateLifeBar(deltaTime);
		LIFEBAR_ENEMY.UpdateLifeBar(deltaTime);

		// モンスター更新
		MONSTER.UpdateMonster(deltaTime);
		ENEMY.UpdateMonster(deltaTime);

		// エフェクト更新
		EFFECT.UpdateEffect(deltaTime);

		// 終了ボタン綺麗に
		if (BTN_RESULT.gameObject.activeInHierarchy) {
			RectTransform rt		= BTN_RESULT.transform as RectTransform;
			Vector2 vec				= rt.localPosition;
			// The button rises 90 units per second until it reaches its base Y; from the 33-unit
			// offset set in RESULT this takes about 0.37 seconds.
			if (vec.y < this.mResultButtonBasePosY) {
				vec.y				+= 90.0f * deltaTime;
				if (vec.y >= this.mResultButtonBasePosY) {
					vec.y			= this.mResultButtonBasePosY;
				}
				rt.localPosition	= vec;
			}
		}

		// クエイク
		if (this.mQuakeTime > 0.0f) {
			// The ratio falls from 1 to 0, and the sine spans one full period, so the world bobs
			// 0.1 once and ends at y = 0 because sin(0) = 0.
			this.mQuakeTime -= deltaTime * QUAKE_SPEED;
			if (this.mQuakeTime <= 0.0f) {
				this.mQuakeTime = 0.0f;
			}
			float quakeTimeRatio= this.mQuakeTime / QUAKE_TIME;
			Vector3 vec			= this.WORLD.transform.localPosition;
			vec.y				= 0.1f * Mathf.Sin(quakeTimeRatio * 2.0f * Mathf.PI);
			this.WORLD.transform.localPosition = vec;
		}

		// フラッシュ
		if (this.mFlashTime > 0.0f) {
			this.mFlashTime -= deltaTime * FLASH_SPEED;
			if (this.mFlashTime <= 0.0f) {
				this.mFlashTime = 0.0f;
			}
			Color col			= this.IMAGE_FLASH_PANEL.color;
			// Alpha starts at 0.5 when a flash is triggered and fades linearly to 0.
			col.a				= (this.mFlashTime / FLASH_TIME) * 0.5f;
			this.IMAGE_FLASH_PANEL.color = col;
		}
	}
	protected override void SubUpdateBySec() {
		base.SubUpdateBySec();
	}
	protected override void SubOnPauseAction() {
		base.SubOnPauseAction();
	}
	protected override void SubOnResumeAction() {
		base.SubOnResumeAction();
	}
	protected override void SubBackKeyAction() {
		base.SubBackKeyAction();

		// 戻る
		GoBack();
	}
	
	// 戻る
	public void GoBack() {
		// If called mid-battle while the enemy still has life, this takes the lose path, where a
		// monster that is still alive counts as an escape.
		if (LIFEBAR_ENEMY.GetCurrentLife() <= 0) {
			// 勝ち
			this.WinProcess();
		} else {
			// 負け
			this.LoseProcess();
		}
	}
	// 勝ち
	public void WinProcess() {
		Global.Instance.GetSaveData().mBattleWinNum++;

		// 敵データベースに撃破フラグをセット
		MonsterId.ID monsterId = Global.Instance.GetEnemyData().GetParam().mMonsterId;
		// The discovery marker is set only when SetDatabaseKillFlg returns true and the breed
		// database does not yet hold this monster.
		if ( Global.Instance.GetSaveData().SetDatabaseKillFlg(monsterId, true) ) {
			// 初回勝利かつ、飼育データベースにない場合は新規発見
			if ( !Global.Instance.GetSaveData().CheckDatabaseBreedFlg(monsterId) ) {
				Global.Instance.GetShareData().mGetNewDatabase = monsterId;
				AudioManager.Instance.PlayOneShotSe( SoundId.ID.SE_ONE_POINT );
			}
		}

		// Adds the negative of the enemy's current life, bringing it to zero.
		Global.Instance.GetEnemyData().AddLife( -1 * Global.Instance.GetEnemyData().GetLife() );

		AudioManager.Instance.PlayOneShotSe( SoundId.ID.SE_CANCEL );

		this.GoBreedingScene();
	}
	// 負け
	public void LoseProcess() {
		// ライフが残っていれば逃走
		if ( LIFEBAR_MONSTER.GetCurrentLife() > 0 ) {
			AudioManager.Instance.PlayOneShotSe( SoundId.ID.SE_ESCAPE );
		} else {
			AudioManager.Instance.PlayOneShotSe( SoundId.ID.SE_CANCEL );
			// 敗北数記録
			Global.Instance.GetSaveData().mBattleLoseNum++;
		}

		this.GoBreedingScene();
	}
	// バトルスピード変更
	public void ChangeBattleSpeed() {
		AudioManager.Instance.PlayOneShotSe( SoundId.ID.SE_MENU );

		// Cycles 1, 2, 3, 1. The new speed takes effect the next time ChangeState computes an
		// interval.
		this.mBattleSpeed++;
		if (this.mBattleSpeed > 3) {
			this.mBattleSpeed = 1;
		}
		this.TEXT_SPEED_BUTTON_LABEL.text = ( Global.Instance.IsEnglish() ? "Speed x":"スピード x") + this.mBattleSpeed;
	}

	// 飼育シーンへ
	private void GoBreedingScene() {
		SceneManager.LoadScene("Breeding");
	}

	// ステート変更
	private void ChangeState(STATE state) {
		this.mState			= state;
		// STATUS_METER_INIT has no case here, so mStateTime keeps its value from ENTRY.
		switch (this.mState) {
		case STATE.ENTRY:
			this.mStateTime				= 0.0f;
			break;
		case STATE.BATTLE_ATTACK_WAIT:
			this.mStateTime				= CalcAttackInterval();
			break;
		case STATE.BATTLE_ATTACK_MOTION:
			// The hit lands halfway through the swing. At speed 1 the interval is 0.95, the motion
			// lasts 0.76, and damage applies after 0.38.
			this.mStateTime				= CalcAttackMotionTime() * 0.5f;
			break;
		case STATE.RESULT:
			// 勝敗でどちらかを消す
			if (LIFEBAR_MONSTER.GetCurrentLife() >= LIFEBAR_ENEMY.GetCurrentLife()) {
				ENEMY.DoDeath();
			} else {
				MONSTER.DoDeath();
			}
			// ちいと待ってからボタンを表示する
			this.mStateTime				= 0.5f;
			break;
		default:
			break;
		}
	}
	// ステートで処理分岐
	private void UpdateByState(float deltaTime) {
		switch(this.mState) {
		case STATE.ENTRY:
			this.mStateTime				+= deltaTime;
			if (this.mStateTime >= ENTRY_TIME) {
				this.ChangeState(STATE.STATUS_METER_INIT);
			} else {
				// 上にヒューンてあがって跳ねる動き
				float deltaPosYPower	= this.mStateTime / ENTRY_TIME;
				// ENTRY_TIME is both the duration and the phase multiplier. At the start y = 4 *
				// sin(0.5π) + 8 = 12. At the midpoint the phase is 1.25π and y ≈ 1.17. At the end
				// the phase reaches 2π and y reaches 0, so the world drops in with a small bounce.
				float deltaPosY			= Mathf.Sin((0.5f + ENTRY_TIME * deltaPosYPower) * Mathf.PI);
				Vector3 vec				= WORLD.transform.localPosition;
				vec.y					= 4.0f * deltaPosY + 8.0f * (1.0f - deltaPosYPower);
				WORLD.transform.localPosition = vec;
			}
			break;
		case STATE.STATUS_METER_INIT:
			if (BATTLE_HEADER.UpdateStatusData()) {
				this.ChangeState(STATE.BATTLE_ATTACK_WAIT);
				// Overrides the interval that ChangeState just set, giving a fixed 2-second pause
				// before the first attack.
				this.mStateTime			= 2.0f;
			}
			break;
		case STATE.BATTLE_ATTACK_WAIT:
			// The end check runs only in the wait state, so a pending hit is always applied before
			// the battle can end.
			if (LIFEBAR_MONSTER.GetCurrentLife() <= 0 || LIFEBAR_ENEMY.GetCurrentLife() <= 0) {
				AudioManager.Instance.StopBgm();
				this.ChangeState(STATE.RESULT);
			} else {
				// 待って攻撃開始
				this.UpdateByBattle(deltaTime);
			}
			break;
		case STATE.BATTLE_ATTACK_MOTION:
			// 指定時間後に戻る
			this.mStateTime						-= deltaTime;
			if (this.mStateTime <= 0.0f) {

				// 一部ここで処理
				if (this.mAttackCacheMonsterSide) {
					LIFEBAR_ENEMY.AddDamage(this.mAttackCacheDamage, this.mAttackCacheCritical);
					EFFECT.SetLocalPosX(ENEMY.transform.localPosition.x);
					EFFECT.SetLeftFlg(false);
				} else {
					LIFEBAR_MONSTER.AddDamage(this.mAttackCacheDamage, this.mAttackCacheCritical);
					EFFECT.SetLocalPosX(MONSTER.transform.localPosition.x);
					EFFECT.SetLeftFlg(true);
				}

				// 攻撃エフェクト吐いた！
				AudioManager.Instance.PlayOneShotSe( AttackId.GetSoundId(this.mAttackCacheAttackId) );
				EFFECT.PlayEffect(AttackId.GetEffectId(this.mAttackCacheAttackId));
				// Every hit shakes the screen; only criticals also flash.
				this.mQuakeTime						= QUAKE_TIME;
				if (this.mAttackCacheCritical) {
					this.mFlashTime					= FLASH_TIME;
				}
				
				// 待機状態
				this.ChangeState(STATE.BATTLE_ATTACK_WAIT);
			}
			break;
		case STATE.RESULT:
			// Counts down the 0.5 seconds set in ChangeState, then shows the label, jingle and
			// button once, with the timer clamped to 0 so this runs a single time.
			if (this.mStateTime > 0.0f) {
				this.mStateTime			-= deltaTime;
				if (this.mStateTime <= 0.0f) {
					this.mStateTime		= 0.0f;

					// 勝敗サウンド流す
					if (LIFEBAR_ENEMY.GetCurrentLife() <= 0) {
						BTN_RESULT.GetComponentInChildren<Text>().text = "WIN";
						AudioManager.Instance.PlayOneShotSe( SoundId.ID.SE_JINGLE_WIN );
					} else {
						BTN_RESULT.GetComponentInChildren<Text>().text = "LOSE";
						AudioManager.Instance.PlayOneShotSe( SoundId.ID.SE_JINGLE_LOSE );
					}

					// 終了ボタンを綺麗に表示する
					if (true) {
						RectTransform rt	= BTN_RESULT.transform as RectTransform;
						// Places the button 33 below its resting Y so that SubUpdate slides it up
						// into place.
						Vector2 vec			= new Vector2(0.0f, mResultButtonBasePosY - 33.0f);
						rt.localPosition 	= vec;
					}
					BTN_RESULT.gameObject.SetActive(true);
				}
			}
			break;
		 default:
			break;
		}
	}

	// ステート：バトル中
	private void UpdateByBattle(float deltaTime) {
		if (this.mStateTime > 0.0f) {
			this.mStateTime		-= deltaTime;
		} else {
			// 待ち回数が少ない側が攻撃する
			if (this.mMonsterWaitCount <= this.mEnemyWaitCount) {
				// 味方が攻める
				this.DoAttack(true);
				// Example with monster speed 30 and enemy speed 20: the counts start at 20 and 30.
				// The monster attacks, leaving the enemy at 10 and resetting the monster to 20.
				// The enemy then attacks, leaving the monster at 10 and the enemy at 30. On a tie
				// the monster attacks.
				this.mEnemyWaitCount	-= this.mMonsterWaitCount;
				this.mMonsterWaitCount	= CalcAttackWaitCount(Global.Instance.GetEnemyData().GetStatusValue(StatusId.ID.SPEED));
			} else {
				// 敵が攻める
				this.DoAttack(false);
				this.mMonsterWaitCount	-= this.mEnemyWaitCount;
				this.mEnemyWaitCount	= CalcAttackWaitCount(this.mMonsterData.GetStatusValue(StatusId.ID.SPEED));
			}
			this.ChangeState(STATE.BATTLE_ATTACK_MOTION);
		}
	}
	// 攻撃間隔待ち計算
	private int CalcAttackWaitCount(int rivalSpeed) {
		// 相手のスピードをそのまま使う
		return rivalSpeed;
	}
	// 対象への攻撃
	private void DoAttack(bool mnsAttack) {
		this.mAttackCacheMonsterSide		= mnsAttack;
		Monster m1Monster;
		MonsterSimpleData m1Data, m2Data;
		if (mnsAttack) {
			m1Monster		= this.MONSTER;
			m1Data			= this.mMonsterData;
			m2Data			= Global.Instance.GetEnemyData();
		} else {
			m1Monster		= ENEMY;
			m1Data			= Global.Instance.GetEnemyData();
			m2Data			= this.mMonsterData;
		}

		// 物理か魔法か判定する、賢さがパワーより高ければ魔法になりやすい
		if (m1Data.GetStatusValue(StatusId.ID.POWER) >= m1Data.GetStatusValue(StatusId.ID.INTELLIGENCE)) {
			this.mAttackCacheMagic		= RandomManager.Instance.GetRand() <= 0.35f;
		} else {
			this.mAttackCacheMagic		= RandomManager.Instance.GetRand() <= 0.65f;
		}

		// 魔法の場合は賢さ、物理の場合はパワーでダメージ計算を行う（突然死値を加算）
		if (this.mAttackCacheMagic) {
			// 攻撃力側とダメージ値を計算
			this.mAttackCacheDamage		= CalcDamage(m1Data.GetStatusValue(StatusId.ID.INTELLIGENCE) + this.mSuddenDeathValue, m2Data.GetStatusValue(StatusId.ID.MENTAL));
			// モーション、エフェクト実施
			m1Monster.DoAttack(CalcAttackMotionTime(), 0.0f, 0.5f, 1, SoundId.ID.SE_ZERO, SoundId.ID.SE_ZERO);
			// 魔法アタックIDセット
			this.mAttackCacheAttackId	= m1Data.GetParam().mAttackMagic;
			// 弱点属性の計算
			var elementalId				= AttackId.GetElementalId(this.mAttackCacheAttackId);
			if (ElementalId.IsWeak(elementalId, m2Data.GetParam().mElementalId)) {
				// Rounded to nearest. Damage 7 becomes 11 against a weakness or 4 against a
				// resistance.
				this.mAttackCacheDamage		= (int)(this.mAttackCacheDamage * 1.5f            + 0.5f);
			} else if (ElementalId.IsWeak(m2Data.GetParam().mElementalId, elementalId)) {
				this.mAttackCacheDamage		= (int)(this.mAttackCacheDamage * 0.5f            + 0.5f);
			}
		} else {
			// 攻撃力側とダメージ値を計算
			this.mAttackCacheDamage		= CalcDamage(m1Data.GetStatusValue(StatusId.ID.POWER) + this.mSuddenDeathValue, m2Data.GetStatusValue(StatusId.ID.VITALITY));
			// モーション、エフェクト実施
			m1Monster.DoAttack(CalcAttackMotionTime(), ATTACK_DISTANCE_X, 0.5f, 1, SoundId.ID.SE_ZERO, SoundId.ID.SE_ZERO);
			// 物理アタックIDセット
			this.mAttackCacheAttackId	= m1Data.GetParam().mAttackPhysical;
		}
		// Damage is at least 1 before any critical doubling.
		if (this.mAttackCacheDamage < 1) {
			this.mAttackCacheDamage	= 1;
		}

		// クリティカル計算、攻撃側の精神の比率に0.2を掛けた値以下ならクリティカルする
		float criticalValue			= 0.2f * m1Data.GetStatusValue(StatusId.ID.MENTAL) / (m1Data.GetStatusValue(StatusId.ID.MENTAL) + m2Data.GetStatusValue(StatusId.ID.VITALITY));
		if (RandomManager.Instance.GetRand() <= criticalValue) {
			this.mAttackCacheDamage	*= 2;
			this.mAttackCacheCritical = true;
		} else {
			this.mAttackCacheCritical = false;
		}

		// 突然死値を増やす
		this.mSuddenDeathValue++;
	}
	// ダメージ計算
	private int CalcDamage(int attackerValue, int damagerValue) {
		// Damage is attack times attack over (attack + defence), rounded. For example, 30 against
		// 20 gives 30 * 0.6 = 18.
		float damageRatio	= (float)attackerValue / (attackerValue + damagerValue);
		return (int)(attackerValue * damageRatio + 0.5f);
	}
	// 攻撃間隔計算
	private float CalcAttackInterval() {
		// 0.95 seconds at speed 1, 0.475 at speed 2 and about 0.317 at speed 3.
		return 0.95f / this.mBattleSpeed;
	}
	// 攻撃モーション時間計算
	private float CalcAttackMotionTime() {
		// The swing lasts 80% of the interval between attacks.
		return CalcAttackInterval() * 0.8f;
	}
}
