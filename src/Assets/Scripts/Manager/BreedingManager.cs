/*
 * Runs the breeding scene: it forwards per-frame and per-second ticks to the room, menus and UI,
 * and keeps the pet's persistent numbers (life, stomach, energy, weight, stats, droppings, enemy
 * timers) in the shared save data held by Global. A small state machine decides when time passes:
 * only the BREED state advances the enemy and the monster each second, while the other states wait
 * for a popup, a release animation or a two-second countdown. StopGame records the current Unix
 * time and StartGame replays the seconds elapsed since then, so the two must bracket every pause,
 * scene change and resume. The active decoration changes the rules through mExcaliburValue and
 * mHourglassFlg and through direct checks in the growth code.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class BreedingManager : SceneManagerBase {
	#region::定義
	/// <summary>
	/// Scene phases. NONE waits two seconds, then goes to SELECT_EGG if there is no monster or to
	/// BREED otherwise. DEATH waits two seconds and then moves to GRAVE_ENTRY. GRAVE_ENTRY waits
	/// for its popup to close and then moves to SELECT_EGG. SELECT_EGG moves to BREED once a
	/// monster id is set. BREED and RELEASE return to NONE once the monster is gone.
	/// </summary>
	private enum STATE {
		NONE = 0,
		DEATH,
		GRAVE_ENTRY,
		RELEASE,
		SELECT_EGG,
		BREED,
	}
	#endregion::定義

	#region::定数
	/// <summary>
	/// Chunk size in seconds for offline catch-up in StartGame. For 150 pending seconds, the while
	/// loop runs GrowMonster(60) twice (150→90→30), and the remaining 30 seconds run one second at
	/// a time.
	/// </summary>
	private static int ROUGH_GROW_INTERVAL	= 60;	// 概算育成を実行するタイミング
	#endregion::定数

	#region::メンバ変数
	/// <summary>
	/// None of these references is assigned in this class, yet SubStart uses them at once, so each
	/// must already be set when the scene starts.
	/// </summary>
	public RoomManager		ROOM_MANAGER;
	public StatusInfo		STATUS_INFO;
	public MonsterInfo		MONSTER_INFO;
	public MessageInfo		MESSAGE_INFO;
	public TopMenu			TOP_MENU;
	public BottomMenu		BOTTOM_MENU;
	public EncountMenu		ENCOUNT_MENU;
	public PopupWindow		POPUP_WINDOW;
	public TapController	TAP_CONTROLLER;
	public MyDirectionLight MY_DIRECTION_LIGHT;

	/// <summary>
	/// Filled only by UpdateMonsterCode; it is blank while there is no monster or a grave.
	/// </summary>
	public Text	TEXT_MONSTER_CODE;

	private STATE	mState;						// 状態
	/// <summary>
	/// Set to 2 by ChangeState for NONE and DEATH, and lowered by one each second in
	/// UpdateStateBySec; those two states move on once it reaches 0.
	/// </summary>
	private float	mWaitCountByState;			// 状態による待機カウンタ
	/// <summary>
	/// Levels added by TimeSkip; the next BREED tick adds them to the seconds it grows and then
	/// resets them to 0.
	/// </summary>
	private int		mTimeSkipValue;				// 時間跳躍分の残り
	/// <summary>
	/// 1 while the EXCALIBUR decoration is set, otherwise 0. It adds one extra second to each BREED
	/// tick, doubles offline catch-up time, and halves the seconds each time-warp hour is worth.
	/// </summary>
	private int		mExcaliburValue;			// エクスカリバー分
	/// <summary>
	/// True while the HOURGLASS decoration is set. GrowMonster then does nothing, feeding, training
	/// and time skip are refused, and the flag is passed on to the room's updates.
	/// </summary>
	private bool	mHourglassFlg;				// 砂時計フラグ
	#endregion::メンバ変数

	#region::パブリック関数
	// --------------------------------------------------------------------
	// ゲーム開始時の初期化処理
	// --------------------------------------------------------------------
	protected override void SubStart()
	{
		base.SubStart();
		Application.targetFrameRate = 30;
		this.mWaitCountByState		= 0.0f;
		// Starts in NONE, which sets the two-second wait before the scene picks SELECT_EGG or
		// BREED.
		this.ChangeState(STATE.NONE);
		this.mTimeSkipValue			= 0;
		this.mExcaliburValue		= 0;
		this.mHourglassFlg			= false;

		this.MONSTER_INFO.UpdateOriginalName(Global.Instance.GetSaveData().mName);

		// A save with no life left loads as an empty room (ZERO) rather than the stored monster
		// id.
		if(Global.Instance.GetSaveData().mLife > 0) {
			this.ChangeMonster(Global.Instance.GetMonsterParam().mMonsterId, false);
		} else {
			this.ChangeMonster(MonsterId.ID.ZERO, false);
		}
		this.ChangeField(Global.Instance.GetSaveData().GetCurrentFieldId());
		// Must run before StartGame, because the catch-up in StartGame reads mExcaliburValue and
		// GrowMonster reads mHourglassFlg, and both are set here.
		this.ChangeDecoration(Global.Instance.GetSaveData().GetCurrentDecorationId());
		if(Global.Instance.GetEnemyData().GetLife() > 0) {
			this.ROOM_MANAGER.ChangeEnemy(Global.Instance.GetEnemyData().GetParam().mMonsterId, Global.Instance.GetEnemyData().CalcLevel());
		} else {
			this.ROOM_MANAGER.ChangeEnemy(MonsterId.ID.ZERO, 1);
		}
		this.ROOM_MANAGER.SetRandomMonsterPosition();

		// Replays the time since the last StopGame, so enemies and growth are current before the
		// curtain opens.
		this.StartGame();

		// A new database entry still pending in the shared data, for example one found before a
		// scene change, gets its button and message again here.
		if(Global.Instance.GetShareData().mGetNewDatabase != MonsterId.ID.ZERO) {
			this.GetNewDatabase(Global.Instance.GetShareData().mGetNewDatabase);
		}

		this.OpenCurtain();
		AudioManager.Instance.StopBgm();
		// Invoke looks the method up by its string name, so renaming PlayBgm silently stops the
		// music.
		Invoke("PlayBgm", 0.5f);

		// Shows an interstitial that is already loaded; otherwise it requests one so that a later
		// visit can show it.
		if(AdMobManager.Instance.IsLoadedInterstitial()) {
			AdMobManager.Instance.ShowInterstitial();
		} else {
			AdMobManager.Instance.LoadInterstitial(3);
		}
	}

	// --------------------------------------------------------------------
	// ゲーム中毎フレームの処理
	// --------------------------------------------------------------------
	protected override void SubUpdate(float deltaTime)
	{
		base.SubUpdate(deltaTime);

		this.TAP_CONTROLLER.UpdateTapController(deltaTime);
		this.UpdateState();
		// The room gets the hourglass flag so it can treat the monster accordingly while time is
		// frozen.
		this.ROOM_MANAGER.UpdateRoom(deltaTime, this.mHourglassFlg);
		this.MESSAGE_INFO.UpdateMessage(deltaTime);
		this.POPUP_WINDOW.UpdatePopupWindow(deltaTime);
	}

	// --------------------------------------------------------------------
	// ゲーム中１秒毎の処理
	// --------------------------------------------------------------------
	protected override void SubUpdateBySec()
	{
		base.SubUpdateBySec();
		this.STATUS_INFO.UpdateStatus();
		this.TAP_CONTROLLER.UpdateTapControllerBySec();
		// In the BREED state, this call is what advances life, hunger, energy and enemies by one
		// second.
		this.UpdateStateBySec();
		this.MONSTER_INFO.UpdateMonsterInfo();
		this.ROOM_MANAGER.UpdateRoomBySec(this.mHourglassFlg);
		this.TOP_MENU.UpdateClock(DateTime.Now.Hour, DateTime.Now.Minute);
	}

	// --------------------------------------------------------------------
	// ゲーム中断時
	// --------------------------------------------------------------------
	protected override void SubOnPauseAction() {
		base.SubOnPauseAction();
		this.TOP_MENU.DeActivateMovieAdButton();
		// StopGame saves the resume time, so the catch-up on return measures the time spent
		// paused.
		this.StopGame();
		// This flag is what SubOnResumeAction checks, so StartGame replays time only after a pause
		// that ran StopGame.
		Global.Instance.SetAppPauseFlg(true);
	}

	// --------------------------------------------------------------------
	// ゲーム再開段
	// --------------------------------------------------------------------
	protected override void SubOnResumeAction() {
		base.SubOnResumeAction();

		// Without the flag, a resume with no matching StopGame would replay time measured from an
		// old mResumeTime.
		if(Global.Instance.IsAppPause()) {
			Global.Instance.SetAppPauseFlg(false);
			this.StartGame();
		}
	}

	// --------------------------------------------------------------------
	// バックキーが入力された時の動作
	// --------------------------------------------------------------------
	protected override void SubBackKeyAction() {
		base.SubBackKeyAction();
		if(this.POPUP_WINDOW.IsOpen() == true) {
			if(this.POPUP_WINDOW.IsAbleClose() == true) {
				AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_POPUP_OPEN);
				this.POPUP_WINDOW.ClosePopupWindow();
			} else {
				AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_CANCEL);
			}
		} else {
			AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_BUTTON);
			this.GoTitle();
		}
	}

	// --------------------------------------------------------------------
	// タイトル画面へ遷移
	// --------------------------------------------------------------------
	public void GoTitle() {
		// StopGame runs before the scene load so that the resume time is written and any droppings
		// are cleared before this scene unloads.
		this.StopGame();
		SceneManager.LoadScene("Title");
	}

	// --------------------------------------------------------------------
	// 時間跳躍ボーナスを設定してタイトル画面へ遷移
	// hour:	跳躍する時間数
	// --------------------------------------------------------------------
	public void TimeWarp(int hour) {
		this.StopGame();
		// The bonus is not applied here; StartGame converts it to seconds the next time it runs
		// and then zeroes it.
		Global.Instance.GetSaveData().mTimeSkipBonus = hour;
		SceneManager.LoadScene("Title");
	}

	// --------------------------------------------------------------------
	// モンスターを変更する
	// init:誕生時に初期化リセットするかどうか
	// --------------------------------------------------------------------
	public void ChangeMonster(MonsterId.ID id, bool init)
	{
		// SetDatabaseBreedFlg reports whether this id was newly marked as bred. Only then is the
		// database notice raised, and GetNewDatabase still ignores eggs, graves and ZERO.
		bool getBreed = Global.Instance.GetSaveData().SetDatabaseBreedFlg(id, true);
		if(getBreed == true) {
			this.GetNewDatabase(id);
		}

		// Global must change first, because UpdateDefaultName and UpdateMonsterCode read the new
		// monster's parameters from it.
		Global.Instance.ChangeMonster(id, init);
		this.ROOM_MANAGER.ChangeMonster(id);
		this.MONSTER_INFO.UpdateDefaultName(id);
		this.UpdateMonsterCode();
	}

	// --------------------------------------------------------------------
	// 今のモンスターと別れる
	// --------------------------------------------------------------------
	public void ReleaseMonster()
	{
		// The global monster is cleared right away, but the RELEASE state only finishes once the
		// room reports its own monster id as ZERO, which lets the room's release action play out.
		Global.Instance.ChangeMonster(MonsterId.ID.ZERO, false);
		this.ROOM_MANAGER.ReleaseMonster();
		this.ChangeState(STATE.RELEASE);
	}

	// --------------------------------------------------------------------
	// 時間跳躍可能かどうかを調べる
	// --------------------------------------------------------------------
	public bool IsAbleTimeSkip() {
		// 砂時計中は時間跳躍は禁止
		return this.ROOM_MANAGER.IsMonsterFreeTime(false) && this.mHourglassFlg == false;
	}

	// --------------------------------------------------------------------
	// 時間跳躍を行う
	// skipLevel:	スキップレベル
	// --------------------------------------------------------------------
	public void TimeSkip(int skipLevel)
	{
		// Skip levels pile up until the next BREED tick. The life ring is previewed as the current
		// life minus all pending skip seconds.
		this.mTimeSkipValue += skipLevel;
		int pre = Global.Instance.GetSaveData().mLife - this.mTimeSkipValue;
		this.MONSTER_INFO.UpdateLifeRingSec(pre);
		this.ROOM_MANAGER.DoTapedMonsterAction();
	}

	// --------------------------------------------------------------------
	// ご飯をあげる
	// --------------------------------------------------------------------
	public bool GiveFood(FoodId.ID id, bool effect)
	{
		// 餌あげ不可能な状態かどうか
		if(this.IsAbleBreeding() == false) {
			// Only eggs get a message; a grave, an empty room or an active hourglass refuse
			// feeding silently.
			if(Global.Instance.GetMonsterParam().IsEgg() == true) {
				this.MESSAGE_INFO.PrintSimpleMessage(MessageId.ID.EGG_FOOD_NG, false);
				AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_NG);
			}
			return false;
		}

		// 満腹時は餌に反応なし
		int stomachsize = Global.Instance.GetMonsterParam().mStomachSize;
		// Counts as full once the stomach reaches mStomachSize.
		if(stomachsize <= Global.Instance.GetSaveData().mStomach) {
			AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_NG);
			this.MESSAGE_INFO.PrintSimpleMessage(MessageId.ID.FULL_STOMACH, false);
			return false;
		}

		// 反応チェック
		if(effect == false || this.ROOM_MANAGER.GiveFood(id) == true) {
			// お腹に餌の分をプラス
			int plusValue = (int)(stomachsize * 0.25f);
			// Adds a quarter of the stomach size, truncated. With size 100, each meal adds 25, so
			// a stomach at 90 ends at 115, because fullness is checked only before the meal.
			Global.Instance.GetSaveData().mStomach += plusValue;
			// 体重にプラス
			this.AddWeight(FoodId.GetWeightValue(id));
			// エネルギータンクにプラス
			this.AddEnergy((int)(Global.Instance.GetMonsterParam().mEnergyTankSize * FoodId.GetEnergyValueRatio(id, Global.Instance.GetMonsterParam().mElementalId))); 
			// 属性カウント
			switch(id) {
				// Only these three foods raise an element counter; other foods change only
				// stomach, weight and energy.
				case FoodId.ID.REDPEPPER:
					Global.Instance.GetSaveData().mElementFire++;
					break;
				case FoodId.ID.FISH:
					Global.Instance.GetSaveData().mElementWater++;
					break;
				case FoodId.ID.MUSH:
					Global.Instance.GetSaveData().mElementEarth++;
					break;
			}
			this.MESSAGE_INFO.PrintFoodInfo(id, Global.Instance.GetMonsterParam().mElementalId, false);
			return true;
		}

		return false;
	}

	// --------------------------------------------------------------------
	// 特訓を行う
	// --------------------------------------------------------------------
	public bool DoTraining(StatusId.ID id)
	{
		// 特訓可能な状態かどうか
		if(this.IsAbleBreeding() == false) {
			if(Global.Instance.GetMonsterParam().IsEgg() == true) {
				this.MESSAGE_INFO.PrintSimpleMessage(MessageId.ID.EGG_TRAINING_NG, false);
				AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_NG);
			}
			return false;
		}

		// エネルギーが20％以上でないと特訓できない
		float ratio		= (float)Global.Instance.GetSaveData().mEnergy / Global.Instance.GetMonsterParam().mEnergyTankSize;
		int ratioPer	= (int)((ratio * 100.0f) + 0.5f);
		if(ratioPer < 20) {
			AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_NG);
			this.MESSAGE_INFO.PrintValueMessage(MessageId.ID.LACK_OF_ENERGY_VI, 20, false);
			return false;
		}

		// 特訓
		if(this.ROOM_MANAGER.DoTraining(id) == true) {
			// エネルギーを消費
			int subEnergy = (int)((float)Global.Instance.GetMonsterParam().mEnergyTankSize * 20 * 0.01f + 0.5f);
			// Costs 20% of the tank, rounded: 200 for a tank of 1000. In the 195 case above,
			// energy would drop to -5, so it is clamped to 0.
			Global.Instance.GetSaveData().mEnergy -= subEnergy;
			if(Global.Instance.GetSaveData().mEnergy < 0) {
				Global.Instance.GetSaveData().mEnergy = 0;
			}
			// 体重を減少
			this.AddWeight(-4);
			// ステータスにプラス
			int addValue = this.AddStatusValue(id, 1);
			this.MESSAGE_INFO.PrintTrainingMessage(id, addValue, true);
			// The movie ad button becomes active only after a successful training;
			// SubOnPauseAction deactivates it again.
			this.TOP_MENU.ActivateMovieAdButton();
			return true;
		}

		return false;
	}

	// --------------------------------------------------------------------
	// フィールドを切り替える
	// --------------------------------------------------------------------
	public bool ChangeField(FieldId.ID id) {
		// The save data and the light follow the field only when the room accepts the new field.
		if(this.ROOM_MANAGER.ChangeField(id) == true) {
			Global.Instance.GetSaveData().SetCurrentFieldId(id);
			this.MY_DIRECTION_LIGHT.ChangeField(id);
			return true;
		}

		return false;
	}

	// --------------------------------------------------------------------
	// デコレーションを切り替える
	// --------------------------------------------------------------------
	public bool ChangeDecoration(DecorationId.ID id) {
		// Both flags follow the requested id even when the room then refuses the decoration, and
		// the saved decoration id does not change in that case.
		this.mExcaliburValue = (id == DecorationId.ID.EXCALIBUR) ? 1 : 0;
		this.mHourglassFlg = (id == DecorationId.ID.HOURGLASS);
		if(this.ROOM_MANAGER.ChangeDecoration(id) == true) {
			Global.Instance.GetSaveData().SetCurrentDecorationId(id);
			return true;
		}

		return false;
	}

	// --------------------------------------------------------------------
	// 図鑑の新規データ取得情報ページを開く
	// --------------------------------------------------------------------
	public void OpenNewDatabasePage() {
		// With no pending entry, the detail page opens for the current monster.
		MonsterId.ID id = Global.Instance.GetShareData().mGetNewDatabase;
		if(id == MonsterId.ID.ZERO) {
			id = Global.Instance.GetMonsterParam().mMonsterId;
		}
		Global.Instance.GetShareData().mOpenDatabaseDetailMonsterId = id;
		this.POPUP_WINDOW.OpenPopupWindow(PopupWindow.POPUP_WINDOW.PP_WND_DATABASE_DETAIL);
		// Clearing the pending id and disabling the button keeps SubStart from raising the notice
		// again.
		Global.Instance.GetShareData().mGetNewDatabase = MonsterId.ID.ZERO;
		this.ENCOUNT_MENU.SetNewDatabaseButtonEnable(false);
	}

	// --------------------------------------------------------------------
	// うんちを出してもらう
	// --------------------------------------------------------------------
	public void DoFlowShit()
	{
		// Passes the same argument GrowMonster uses when effects are on.
		this.ROOM_MANAGER.DisappearanceShit(false);
	}

	// --------------------------------------------------------------------
	// 戦いを行う
	// --------------------------------------------------------------------
	public void DoBattle()
	{
		// 敵情報が存在していないので戦えない
		if(Global.Instance.GetEnemyData().GetLife() <= 1) {
			return;
		}

		this.StopGame();
		AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_BATTLE_START);
		SceneManager.LoadScene("Battle");
	}

	// --------------------------------------------------------------------
	// 敵を呼び寄せる
	// --------------------------------------------------------------------
	public bool DoSummonEnemy(string monsterCode)
	{
		MonsterSimpleData monDat = Global.Instance.GetEnemyData();
		// Code2Data writes into the enemy data object passed by ref. On success, the encounter
		// wait resets to 3600 seconds and the room and message show the summoned enemy.
		if(MonsterCodeConverter.Code2Data(ref monDat, monsterCode) == true) {
			// 猶予時間リセット
			Global.Instance.GetSaveData().mEnemyWaitTime = 60 * 60;
			int lv = Global.Instance.GetEnemyData().CalcLevel();
			this.ROOM_MANAGER.ChangeEnemy(Global.Instance.GetEnemyData().GetParam().mMonsterId, lv);
			AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_ENCOUNT);
			this.MESSAGE_INFO.PrintEncountMessage(Global.Instance.GetEnemyData().GetParam().mMonsterId, lv, true);
			return true;
		}
		return(false);
	}

	// --------------------------------------------------------------------
	// テスト用
	// --------------------------------------------------------------------
	public void Test()
	{
	}

	public void Test2()
	{
	}
	#endregion::パブリック関数

	#region::プライベート関数
	/// <summary>
	/// False for eggs, while the hourglass is active, and when the monster id is ZERO or NUM;
	/// feeding and training both depend on this check.
	/// </summary>
	private bool IsAbleBreeding() {

		// 卵の時は食事も訓練も無理
		if(Global.Instance.GetMonsterParam().IsEgg() == true) {
			return false;
		}

		// 砂時計が有効な間は食事も訓練も無理
		if(this.mHourglassFlg == true) {
			return false;
		}

		// 墓の時は食事も訓練も無理
		switch(Global.Instance.GetMonsterParam().mMonsterId) {
			case MonsterId.ID.ZERO:
			case MonsterId.ID.NUM:
				return false;
		}

		return true;
	}

	// --------------------------------------------------------------------
	// モンスターを成長させる
	// sec		: 成長させる秒数
	// effect	: 演出があるか
	// --------------------------------------------------------------------
	private bool GrowMonster(int sec, bool effect)
	{
		// モンスターがいないなら育成しない
		if(Global.Instance.GetMonsterParam().mMonsterId == MonsterId.ID.ZERO) {
			return false;
		}

		// 砂時計が有効な間は成長させない
		if(this.mHourglassFlg == true) {
			return true;
		}

		bool result = true;

		// 寿命を減らす
		int life = Global.Instance.GetSaveData().mLife - sec;
		if(life <= 0) {
			life = 0;
		}
		Global.Instance.GetSaveData().mLife = life;

		// A life of zero triggers DoEvolution. That can swap in a new monster with fresh
		// parameters, or start death, and the rest of this call then acts on the new state. The
		// false result stops further catch-up in StartGame.
		if(life <= 0) {
			// 進化判定
			this.DoEvolution();
			result = false;

			// 最大愛情度更新
			this.TAP_CONTROLLER.UpdateMaxValue();
		}

		// 空腹時間減らす
		int stomach = Global.Instance.GetSaveData().mStomach - sec;
		if(stomach < 0) {
			// たまごじゃないなら空腹時間を加算
			if(Global.Instance.GetMonsterParam().IsEgg() == false) {
				Global.Instance.GetSaveData().mHungryTime += sec;
			}
			stomach = 0;
		}
		Global.Instance.GetSaveData().mStomach = stomach;

		// 冷蔵庫付きはおなかすきそうになったら料理を与える
		if(stomach <= 121 && Global.Instance.GetSaveData().GetCurrentDecorationId() == DecorationId.ID.FRIDGE && Global.Instance.GetMonsterParam().IsEgg() == false) {
			if(this.GiveFood(FoodId.ID.MEAT, effect) == false && effect == true) {
				this.GiveFood(FoodId.ID.MEAT, false);
			}
		}

		// エネルギー増減
		if(stomach > 0) {
			int dobleSec = sec * ((Global.Instance.GetSaveData().GetCurrentDecorationId() == DecorationId.ID.TV) ? 2 : 1);
			if(this.AddEnergy(dobleSec) == true) {
				Global.Instance.GetSaveData().mEnergyMaxTime += sec;
			}
		} else {
			// An empty stomach drains one energy per second.
			this.AddEnergy(-1 * sec);
		}

		// うんち出ない系のモンスターじゃないならトイレ判定
		if(Global.Instance.GetMonsterParam().IsEgg() == false) {
			// 世界にうんちがいたら、直るまでトイレ時間を長くしていく
			if(this.ROOM_MANAGER.IsExistShit() == true) {
				// トイレがついた場合は直る
				if(Global.Instance.GetSaveData().GetCurrentDecorationId() == DecorationId.ID.TOILET) {
					this.ROOM_MANAGER.DisappearanceShit(!effect);
				} else {
					Global.Instance.GetSaveData().mPooTime += sec;
				}
			} else {
				Global.Instance.GetSaveData().mShit += sec;
				// うんちタンクの最大数に行ったらうんち出す
				if(Global.Instance.GetSaveData().mShit >= Global.Instance.GetMonsterParam().mShitTankSize && this.ROOM_MANAGER.AppearanceShit(!effect)) {
					Global.Instance.GetSaveData().mShit = 0;
					this.AddWeight(-30);
				}
			}
		}

		return result;
	}

	// --------------------------------------------------------------------
	// 敵を成長させる
	// sec		: 成長させる秒数
	// effect	: 演出があるか
	// --------------------------------------------------------------------
	private void GrowEnemy(int sec, bool effect)
	{
		// まとめて出現待ちを減らすと、すぐに出現してしまうので
		// 複数スキップはスキップさせる時間を制限する
		if(sec > 1) {
			// １度のスキップで進められる数を算出
			int enemyRecoveryInterval	= 60 * 60;
			int nextEncountCount		= 60 * 30;
			if(Global.Instance.GetSaveData().GetCurrentDecorationId() == DecorationId.ID.STATUE) {
				nextEncountCount *= 2;
			}
			int fastEncountSec = enemyRecoveryInterval + nextEncountCount;
			int processedCount = sec / fastEncountSec;
			sec %= fastEncountSec;
			// 処理可能回数が１以上の場合、１度のスキップ数でも敵展開分を進めてあげる
			if(processedCount > 0) {
				sec += fastEncountSec;
			}
			for(int i = 0; i < sec; i++) {
				// Each step recurses with sec 1 and without effects, so the single-second branch
				// below does the real work.
				this.GrowEnemy(1, false);
			}
			return;
		}

		// HPが0以下になったら次の敵が表示されるまでの猶予を設ける
		if(Global.Instance.GetEnemyData().GetLife() > 0) {
			Global.Instance.GetEnemyData().AddLife(-1);
			if(Global.Instance.GetEnemyData().GetLife() <= 0) {
				Global.Instance.GetEnemyData().InitData();
				if(effect == true) {
					this.ROOM_MANAGER.ReleaseEnemy();
				} else {
					this.ROOM_MANAGER.ChangeEnemy(MonsterId.ID.ZERO, 1);
				}
			}
		}
		// 生成までの時間を減らして、生成
		else {
			// The spawn wait drops by 2 per second with STATUE, otherwise by 1.
			Global.Instance.GetSaveData().mEnemyWaitTime -= (Global.Instance.GetSaveData().GetCurrentDecorationId() == DecorationId.ID.STATUE) ? 2 : 1;
			if(Global.Instance.GetSaveData().mEnemyWaitTime <= 0) {
				// Lvランダム
				Global.Instance.GetSaveData().mEnemyWaitTime = 60 * 60;
				int plvl = Global.Instance.GetSaveData().CalcLevel();
				int minLvl = plvl - 5;
				if(minLvl < 1) {
					minLvl = 1;
				}
				int lv = RandomManager.Instance.GetIntRand(minLvl, plvl + 10);

				// モンスター生成
				MonsterId.ID appearId = MonsterId.ID.SLIME;
				// Up to three picks try to find a monster not yet marked as killed in the
				// database; after three misses, the last pick is used anyway.
				for(int trycount = 0; trycount < 3; trycount++) {
					appearId = EncountMaster.GetEncountMonster(Global.Instance.GetMonsterParam().mGenerationId, plvl);
					if(Global.Instance.GetSaveData().CheckDatabaseKillFlg(appearId) == false) {
						break;
					}
				}
				Global.Instance.GetEnemyData().InitDataByLevel(appearId, lv);
				// 置物「魔王像」の効果で２回倒せる
				if(Global.Instance.GetSaveData().GetCurrentDecorationId() == DecorationId.ID.STATUE) {
					// With STATUE, the enemy's life is doubled by adding its current value to
					// itself.
					Global.Instance.GetEnemyData().AddLife(Global.Instance.GetEnemyData().GetLife());
				}
				// The displayed level comes from the enemy data's CalcLevel rather than the drawn
				// lv.
				int calclv = Global.Instance.GetEnemyData().CalcLevel();
				this.ROOM_MANAGER.ChangeEnemy(appearId, calclv);
				if(effect == true) {
					AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_ENCOUNT);
					this.MESSAGE_INFO.PrintEncountMessage(appearId, calclv, true);
				}
			}
		}
	}

	// --------------------------------------------------------------------
	// ゲームを停止(シーンを遷移やアプリが最小化する時に呼ぶ)
	// --------------------------------------------------------------------
	private void StopGame()
	{
		// 現在時間を記録
		Global.Instance.GetSaveData().mResumeTime = (int)TimeUtil.GetUnixTime(DateTime.Now);

		// うんちが出ているならお片付けして、次回ログイン時に起こらないように
		if(this.ROOM_MANAGER.IsExistShit() == true) {
			// Any dropping on the floor is removed and the weight lost when it appeared is
			// restored (+30). The shit counter is set to a full tank, so the next GrowMonster tick
			// drops it again and takes the 30 back off, leaving the net weight change at zero.
			Global.Instance.GetSaveData().mShit = Global.Instance.GetMonsterParam().mShitTankSize;
			this.AddWeight(30);
			this.ROOM_MANAGER.DisappearanceShit(true);
		}
	}

	// --------------------------------------------------------------------
	// ゲーム再開(シーンを遷移後に呼ぶ。アプリが復帰してきた時に呼ぶ)
	// --------------------------------------------------------------------
	private void StartGame()
	{
		// 停止中に経過した時間を算出
		int processTime = (int)TimeUtil.GetUnixTime(DateTime.Now) - Global.Instance.GetSaveData().mResumeTime;

		// 時間跳躍分を増やす
		if(Global.Instance.GetSaveData().mTimeSkipBonus > 0) {
			// Each warp hour is worth 3600 seconds, or 1800 with Excalibur. The doubling below
			// then applies, so 2 hours give 7200 seconds either way: 2×1800×2 with Excalibur, or
			// 2×3600×1 without.
			processTime += Global.Instance.GetSaveData().mTimeSkipBonus * (60 * 60 - 30 * 60 * this.mExcaliburValue);
			Global.Instance.GetSaveData().mTimeSkipBonus = 0;
		}

		// 聖剣によって消費を２倍にさせる
		processTime *= (this.mExcaliburValue + 1);

		// 余命がスキップ分診断で減る場合は60秒生きるだけの時間を与えて死なないように
		if(Global.Instance.GetSaveData().mLife < 60) {
			// Catch-up never kills the monster. Below 60 life nothing is replayed; otherwise at
			// least 60 life is left. For example, life 500 and 1000 pending seconds become 440,
			// leaving 60.
			processTime = 0;
		} else if(Global.Instance.GetSaveData().mLife - processTime < 60) {
			processTime = Global.Instance.GetSaveData().mLife - 60;
		}

		// 敵生成
		this.GrowEnemy(processTime, false);

		// 概算で育成できる場合は実行
		while(processTime > ROUGH_GROW_INTERVAL) {
			// Full 60-second chunks run while more than 60 seconds remain; the remainder goes to
			// the per-second loop below.
			processTime -= ROUGH_GROW_INTERVAL;
			// 育成処理がここで進化など起こったら処理がおかしくなるので打ち切る
			if(this.GrowMonster(ROUGH_GROW_INTERVAL, false) == false) {
				// Setting processTime to 0 ends both this loop and the per-second loop that
				// follows.
				processTime = 0;
			}
		}

		for(int i = 0; i < processTime; i++) {
			// 育成処理がここで進化など起こったら処理がおかしくなるので打ち切る
			if(this.GrowMonster(1, false) == false) {
				// The loop condition i < 0 fails on the next check, which stops further growth
				// after an evolution or death.
				processTime = 0;
			}
		}
	}

	// --------------------------------------------------------------------
	// 状態遷移
	// --------------------------------------------------------------------
	private void ChangeState(STATE state)
	{
		this.mState = state;

		switch(state) {
			case STATE.NONE:
				// Gives two seconds, counted in UpdateStateBySec, before a monster or egg
				// selection is decided.
				this.mWaitCountByState = 2.0f;
				break;
			case STATE.DEATH:
				this.mWaitCountByState = 2.0f;
				break;
			case STATE.GRAVE_ENTRY:
				// The GRAVE_ENTRY and SELECT_EGG states open their popups on entry; UpdateState
				// then polls for the result.
				this.POPUP_WINDOW.OpenPopupWindow(PopupWindow.POPUP_WINDOW.PP_WND_GRAVE_ENTRY);
				break;
			case STATE.RELEASE:
				break;
			case STATE.SELECT_EGG:
				this.POPUP_WINDOW.OpenPopupWindow(PopupWindow.POPUP_WINDOW.PP_WND_SELECT_EGG);
				break;
			case STATE.BREED:
				break;
		}
	}

	// --------------------------------------------------------------------
	// 状態更新
	// -> 画面に影響が及ぶような見た目が動く可能性があるので、描画(アニメーション)
	//    更新前に行う
	// --------------------------------------------------------------------
	private void UpdateState()
	{
		switch(this.mState) {
			case STATE.NONE:
				break;
			case STATE.DEATH:
				// 必要ねー
				break;
			case STATE.GRAVE_ENTRY:
				// Once the grave popup closes, the monster is reset to ZERO with init true, and
				// the egg selection opens.
				if(!POPUP_WINDOW.IsOpen())
				{
					ChangeMonster(MonsterId.ID.ZERO, true);
					ChangeState(STATE.SELECT_EGG);
				}
				break;
			case STATE.RELEASE:
				// Waits for the room's own monster to disappear, then clears both names before
				// returning to NONE.
				if(this.ROOM_MANAGER.GetMyMonsterId() == MonsterId.ID.ZERO) {
					this.MONSTER_INFO.UpdateDefaultName(MonsterId.ID.ZERO);
					this.MONSTER_INFO.UpdateOriginalName(string.Empty);
					this.ChangeState(STATE.NONE);
				}
				break;
			case STATE.SELECT_EGG:
				// Leaves SELECT_EGG as soon as the global monster id is anything but ZERO.
				if(Global.Instance.GetMonsterParam().mMonsterId != MonsterId.ID.ZERO) {
					this.MONSTER_INFO.UpdateOriginalName(string.Empty);
					this.ChangeState(STATE.BREED);
				}
				break;
			case STATE.BREED:
				// Returns to NONE when the global monster id becomes ZERO, as happens after
				// ReleaseMonster.
				if(Global.Instance.GetMonsterParam().mMonsterId == MonsterId.ID.ZERO) {
					this.MONSTER_INFO.UpdateOriginalName(string.Empty);
					this.ChangeState(STATE.NONE);
				}
				break;
		}
	}

	// --------------------------------------------------------------------
	// 状態遷移による更新
	// --------------------------------------------------------------------
	private void UpdateStateBySec()
	{
		// Writes the current state to the log once per second.
		LogManager.Instance.Log("[STATE] " + this.mState);
		// 状態内の待機中なら待機カウンタ減少
		if(this.mWaitCountByState > 0) {
			// The counter is a float but moves in whole steps of one per second.
			this.mWaitCountByState--;
		}
		// 下部メニュー有効制御
		this.BOTTOM_MENU.UpdateBottomMenuBySec();
		// 各状態の秒単位の更新
		switch(this.mState) {
			case STATE.NONE:
				// NONE picks SELECT_EGG or BREED from the global monster id once the wait is over.
				if(this.mWaitCountByState <= 0.0f) {
					if(Global.Instance.GetMonsterParam().mMonsterId == MonsterId.ID.ZERO) {
						this.ChangeState(STATE.SELECT_EGG);
					} else {
						this.ChangeState(STATE.BREED);
					}
				}
				break;
			case STATE.DEATH:
				// DEATH moves to GRAVE_ENTRY after its two-second wait.
				if(this.mWaitCountByState <= 0.0f) {
					this.ChangeState(STATE.GRAVE_ENTRY);
				}
				break;
			case STATE.GRAVE_ENTRY:
				break;
			case STATE.RELEASE:
				break;
			case STATE.SELECT_EGG:
				break;
			case STATE.BREED:
				// Enemies advance with effects first, then the monster grows by 1 second plus
				// pending skip plus Excalibur. With 3 skip levels and Excalibur, that is 5 seconds
				// in this tick.
				this.GrowEnemy(1, true);
				this.GrowMonster(1 + this.mTimeSkipValue + this.mExcaliburValue, true);
				// Pending skip seconds are used only once.
				this.mTimeSkipValue = 0;
				break;
		}
	}

	// --------------------------------------------------------------------
	// 進化先が決定してから演出があるので、
	// 値が有効になっていて、かつ演出前に起こってはいけないも
	// グローバル値になっている
	// つまりこの関数を実行すると、同時に演出を行うためにセットで実行する最重要処理
	// --------------------------------------------------------------------
	private void DoEvolution()
	{
		// 進化条件を満たした進化先を検出する
		MonsterId.ID[] evolutions = new MonsterId.ID[5];
		EvolutionMaster.GetEvolutionToList(ref evolutions, Global.Instance.GetMonsterParam().mMonsterId);
		List<MonsterId.ID>		resultEvolutions	= new List<MonsterId.ID>();
		List<MonsterId.ID>		normalEvolutions	= new List<MonsterId.ID>();
		EvolutionConditionData	evolutionCondition	= new EvolutionConditionData();
		for(int loop = 0; loop < evolutions.Length; loop++) {
			MonsterId.ID id = evolutions[loop];
			// 有効な値が格納されていないところは進入判定無し
			if(id == MonsterId.ID.ZERO) {
				break;
			}
			// One condition object is reused and refilled for each candidate.
			ConditionMaster.SetCondition(ref evolutionCondition, id);
			// 条件が存在しない場合は特殊な進化先
			if(evolutionCondition.IsNoCondition()) {
				normalEvolutions.Add(id);
			}
			else if(ConditionChecker.DoAllCheck(Global.Instance.GetSaveData(), evolutionCondition) == true) {
				resultEvolutions.Add(id);
			}
		}
		// 条件をクリアした進化先が存在するならそっちを優先
		if(resultEvolutions.Count > 0) {
			// A random index among the passing candidates picks the evolution, which ChangeMonster
			// applies with init true.
			int rnd = RandomManager.Instance.GetIntRand(0, resultEvolutions.Count);
			this.ChangeMonster(resultEvolutions[rnd], true);
			AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_EVOLUTION);
			this.MESSAGE_INFO.PrintEvolutionMessage(resultEvolutions[rnd], true);
		}
		// 特殊進化条件の無い進化先があるならそこに進化する
		else if(normalEvolutions.Count > 0) {
			int rnd = RandomManager.Instance.GetIntRand(0, normalEvolutions.Count);
			this.ChangeMonster(normalEvolutions[rnd], true);
			AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_EVOLUTION);
			this.MESSAGE_INFO.PrintEvolutionMessage(normalEvolutions[rnd], true);
		}
		// 進化先が無い場合は死亡
		else {
			// With no candidate at all, the room plays the death action and the state becomes
			// DEATH, leading to the grave popup two seconds later.
			this.ROOM_MANAGER.DoDeathAction();
			this.ChangeState(STATE.DEATH);
			AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_DEATH);
		}
	}

	// --------------------------------------------------------------------
	// エネルギーを増加させる
	// -> 増加後の状態の時にtrue
	// --------------------------------------------------------------------
	private bool AddEnergy(int value)
	{
		// Clamps energy to the range 0 to mEnergyTankSize. It returns true only when the sum went
		// past the tank: with a tank of 100 and energy 98, adding 2 gives 100 and false, while
		// adding 3 gives true.
		bool fullFlg = false;
		int newValue = Global.Instance.GetSaveData().mEnergy + value;
		if(newValue < 0) {
			newValue = 0;
		} else if(newValue > Global.Instance.GetMonsterParam().mEnergyTankSize) {
			newValue = Global.Instance.GetMonsterParam().mEnergyTankSize;
			fullFlg = true;
		}
		Global.Instance.GetSaveData().mEnergy = newValue;
		return(fullFlg);
	}

	private void AddWeight(int value)
	{
		// Weight stays between the monster's mMinWeight and 9999.
		int newValue = Global.Instance.GetSaveData().mWeight + value;
		if(newValue < Global.Instance.GetMonsterParam().mMinWeight) {
			newValue = Global.Instance.GetMonsterParam().mMinWeight;
		} else if(newValue > 9999) {
			newValue = 9999;
		}
		Global.Instance.GetSaveData().mWeight = newValue;
	}

	// --------------------------------------------------------------------
	// モンスターステータスを増加させる
	// --------------------------------------------------------------------
	private int AddStatusValue(StatusId.ID id, int value)
	{
		// The gain is value × growth ratio / 10, using integer division, and the result is capped
		// at 999. With a ratio of 15, one training adds 1 point. An id not listed here changes
		// nothing and returns 0.
		int prevValue = 0;
		int afterValue = 0;
		switch(id) {
			case StatusId.ID.HP:
				prevValue = Global.Instance.GetSaveData().mStatusHp;
				afterValue = prevValue + value * Global.Instance.GetMonsterParam().mGrowRatioHp / 10;
				if(afterValue > 999) {
					afterValue = 999;
				}
				Global.Instance.GetSaveData().mStatusHp = afterValue;
				break;
			case StatusId.ID.POWER:
				prevValue = Global.Instance.GetSaveData().mStatusPow;
				afterValue = prevValue + value * Global.Instance.GetMonsterParam().mGrowRatioPow / 10;
				if(afterValue > 999) {
					afterValue = 999;
				}
				Global.Instance.GetSaveData().mStatusPow = afterValue;
				break;
			case StatusId.ID.INTELLIGENCE:
				prevValue = Global.Instance.GetSaveData().mStatusInt;
				afterValue = prevValue + value * Global.Instance.GetMonsterParam().mGrowRatioInt / 10;
				if(afterValue > 999) {
					afterValue = 999;
				}
				Global.Instance.GetSaveData().mStatusInt = afterValue;
				break;
			case StatusId.ID.VITALITY:
				prevValue = Global.Instance.GetSaveData().mStatusVit;
				afterValue = prevValue + value * Global.Instance.GetMonsterParam().mGrowRatioVit / 10;
				if(afterValue > 999) {
					afterValue = 999;
				}
				Global.Instance.GetSaveData().mStatusVit = afterValue;
				break;
			case StatusId.ID.MENTAL:
				prevValue = Global.Instance.GetSaveData().mStatusMen;
				afterValue = prevValue + value * Global.Instance.GetMonsterParam().mGrowRatioMen / 10;
				if(afterValue > 999) {
					afterValue = 999;
				}
				Global.Instance.GetSaveData().mStatusMen = afterValue;
				break;
			case StatusId.ID.SPEED:
				prevValue = Global.Instance.GetSaveData().mStatusSpd;
				afterValue = prevValue + value * Global.Instance.GetMonsterParam().mGrowRatioSpd / 10;
				if(afterValue > 999) {
					afterValue = 999;
				}
				Global.Instance.GetSaveData().mStatusSpd = afterValue;
				break;
		}
		// The monster code is refreshed because it encodes the stats.
		this.UpdateMonsterCode();
		// Returns the change in stat/10. Going from 95 to 96 returns 0, while going from 99 to 100
		// returns 1.
		return((afterValue / 10) - (prevValue / 10));
	}

	// --------------------------------------------------------------------
	// 新しいデータを図鑑に登録して、情報画面を出す
	// --------------------------------------------------------------------
	private void GetNewDatabase(MonsterId.ID id)
	{
		// モングレ、卵系、墓系はスルー
		if(id == MonsterId.ID.ZERO ||
			id == MonsterId.ID.GRAVE ||
			id == MonsterId.ID.BUGEGG ||
			id == MonsterId.ID.SLIMEEGG ||
			id == MonsterId.ID.BEASTEGG ||
			id == MonsterId.ID.DEVILEGG) {
			return;
		}
		// 新規データ獲得時の特殊ボタンのセットと、メッセージ表示
		Global.Instance.GetShareData().mGetNewDatabase = id;
		this.ENCOUNT_MENU.SetNewDatabaseButtonEnable(true);
		// The message also receives whether the id is marked as bred.
		this.MESSAGE_INFO.PrintGetNewDatabaseMessage(id, Global.Instance.GetSaveData().CheckDatabaseBreedFlg(id), true);
	}

	// --------------------------------------------------------------------
	// BGMを再生する
	// --------------------------------------------------------------------
	private void PlayBgm()
	{
		// Called only by name through Invoke in SubStart.
		AudioManager.Instance.PlayBgm(SoundId.ID.BGM_BREEDING);
	}

	// --------------------------------------------------------------------
	// モンスターコードを更新する
	// --------------------------------------------------------------------
	private void UpdateMonsterCode()
	{
		// An empty room or a grave shows no code.
		MonsterId.ID nowId = Global.Instance.GetMonsterParam().mMonsterId;
		if(nowId == MonsterId.ID.ZERO || nowId == MonsterId.ID.GRAVE) {
			this.TEXT_MONSTER_CODE.text = string.Empty;
			return;
		}
		bool english = Global.Instance.IsEnglish();
		// The stats are passed in the order HP, POW, VIT, SPD, INT, MEN, which must match
		// Data2Code's parameters rather than the case order in AddStatusValue.
		this.TEXT_MONSTER_CODE.text = ((english == true) ? "Monster code" : "魔物コード") + "【" + 
			MonsterCodeConverter.Data2Code(
				nowId,
				Global.Instance.GetSaveData().mStatusHp,
				Global.Instance.GetSaveData().mStatusPow,
				Global.Instance.GetSaveData().mStatusVit,
				Global.Instance.GetSaveData().mStatusSpd,
				Global.Instance.GetSaveData().mStatusInt,
				Global.Instance.GetSaveData().mStatusMen,
				Global.Instance.IsEnglish()
			) + "】";
	}
	#endregion::プライベート関数
}
