/*
 * Turns player taps into time skips, using a fill meter. Each DoTap adds one to the meter and
 * calls BreedingManager.TimeSkip with the skip level times the decoration multiplier; filling the
 * meter raises the level, up to 10. UpdateTapController runs each frame. It holds the meter during
 * the pause after a tap, then drains it, dropping a level and refilling whenever the meter empties
 * above level 1. It also animates the "+N sec" label. The meter size comes from the saved weight
 * through UpdateMaxValue.
 */
using UnityEngine;
using UnityEngine.UI;

public class TapController : MonoBehaviour {
    private const float FIRST_STAY_TIME = 0.5f;             //初回のストップタイム
    private const float STAY_TIME = 0.75f;                  //号令と号令の間にある空白
    private const float RAPID_THRESHOLD = 0.4f;             //連打感知の閾値

    private const int   MIN_VALUE = 20;                     //最低値
    private const int   MAX_SKIP_LEVEL = 10;                //タイムスキップの最大レベル

    private const float TEXT_EFFECT_TIME = 1f;              //エフェクト時間
    private const float TEXT_EFFECT_SPEED = 2f;             //エフェクト速度
    private const float TEXT_EFFECT_DISTANCE = 20f;         //エフェクト範囲

    /// CODEGEN GENERATED BEGIN ///
    public BreedingManager BREEDING_MANAGER; /* Foreign Object Reference */
    public BottomMenu BOTTOM_MENU;
    public Image      IMAGE_METER_BACK;      /* メーター下地 */
    public Image      IMAGE_METER_FRONT;     /* メーター上地 */
    public Text       TEXT_SKIP_VALUE;
    public Text TEXT_TAP_LIFE;
    /// CODEGEN GENERATED END ///

    private float mStayTime;
    private bool mFirstTapFlg;
    private int  mCacheSkipLevel;
    /// <summary>
    /// Number of taps needed to fill the meter once; never less than MIN_VALUE.
    /// </summary>
    private float mMaxValue;
    private float mCurrentValue;
    private int mSkipLevel;

    private float mTextEffectTime;
    private float mTextBasePosY;

    private int mExcaliburValue;

    void Awake() {
        mStayTime = 0f;
        mFirstTapFlg = true;
        mCacheSkipLevel = 0;

        mMaxValue = MIN_VALUE;
        mCurrentValue = 0f;
        mSkipLevel = 1;
        mTextEffectTime = 0;
        mExcaliburValue = 1;

        
    }

    //
    // 公開メソッド
    //

    public void UpdateTapController(float deltaTime) {
        if (mStayTime > 0) {
            mStayTime -= deltaTime;
        } else if(mCurrentValue>0f) {
            //メーター逃げ機能
            float draw_speed = 2f + mSkipLevel*0.25f;
            if(draw_speed>4f) draw_speed = 4f;
            mCurrentValue-=mMaxValue*deltaTime*draw_speed;
            if(mCurrentValue<=0f) {
                // Above level 1, an empty meter drops one level and starts full again, so levels
                // are lost one meter at a time.
                if(mSkipLevel>1){
                    mSkipLevel-- ;
                    UpdateMaxValue();
                    mCurrentValue = mMaxValue;
                } else {
                    mCurrentValue = 0f;
                }
            }
            UpdateMeterImage();
       }else {
        	if (mSkipLevel <= 1) {
	            mFirstTapFlg = true;
    	        IMAGE_METER_BACK.gameObject.SetActive(false);
        	    TEXT_TAP_LIFE.gameObject.SetActive(false);
        	}
        }

        float text_effect_rate = mTextEffectTime / TEXT_EFFECT_TIME;
        if (text_effect_rate>0.0f) {
            mTextEffectTime -= TEXT_EFFECT_SPEED * deltaTime;
            if (mTextEffectTime <= 0f) mTextEffectTime = 0f;

            Vector2 p = TEXT_SKIP_VALUE.transform.localPosition;
            // rate goes from 1 to 0 over 0.5 seconds, so the label rises from y 5 to 25 at
            // mid-effect and returns to 5.
            p.y = 5 + Mathf.Sin(Mathf.PI * text_effect_rate) * TEXT_EFFECT_DISTANCE;
            TEXT_SKIP_VALUE.transform.localPosition = p;
        } else {
            TEXT_SKIP_VALUE.gameObject.SetActive(false);
        }
    }

    //   オートタップ中か？
    public bool IsRapiding() {
        // True for the first 0.35 seconds after a tap, until the 0.75-second pause falls below
        // 0.4.
        return (mStayTime > RAPID_THRESHOLD);
    }

    
    public void UpdateTapControllerBySec() {
        UpdateMaxValue();
    }
    
    public void UpdateMaxValue() {
        mMaxValue = Global.Instance.GetSaveData().mWeight;
        if (mMaxValue < MIN_VALUE) mMaxValue = MIN_VALUE;
       
        //エクスカリバーならタップ時間が半分
        mExcaliburValue = Global.Instance.GetSaveData().GetCurrentDecorationId() == DecorationId.ID.EXCALIBUR ? 2 : 1;
    }

    public void DoTap() {
        if (BOTTOM_MENU.IsOpen()) {
            BOTTOM_MENU.CloseMenu();
            // A tap while the bottom menu is open only closes the menu and gives no skip.
            mFirstTapFlg = false;
            mStayTime = FIRST_STAY_TIME;
            return;
        }

        if (!BREEDING_MANAGER.IsAbleTimeSkip()) return;

        mStayTime = STAY_TIME;

		Global.Instance.GetSaveData().AddTapNum(1);


            if (mCurrentValue <= 0.0f
                && mSkipLevel <= 1) {
                    IMAGE_METER_BACK.gameObject.SetActive(true);
		            TEXT_TAP_LIFE.gameObject.SetActive(true);
            
            }
        mCurrentValue++;

        // For example, with weight 30, the 30th tap raises level 1 to 2 with an empty meter. At
        // level 10 the meter just stays full.
        if (mCurrentValue >= mMaxValue) {
            if (mSkipLevel >= MAX_SKIP_LEVEL) {
                mCurrentValue = mMaxValue;
            } else {
                mSkipLevel++;
                mCurrentValue = 0;
            }
        }

        //テキストのエフェクト
        mTextEffectTime = TEXT_EFFECT_TIME;
        TEXT_SKIP_VALUE.gameObject.SetActive(true);

        UpdateMeterImage();

        // For example, level 3 with EXCALIBUR gives 6, the same value the label shows.
        BREEDING_MANAGER.TimeSkip(mSkipLevel*mExcaliburValue);
    }

    private void UpdateMeterImage() {
        Vector2 scl = IMAGE_METER_FRONT.transform.localScale;
        scl.x = mCurrentValue / mMaxValue;
        IMAGE_METER_FRONT.transform.localScale = scl;

        if (mCacheSkipLevel != mSkipLevel * mExcaliburValue) {
            mCacheSkipLevel = mSkipLevel  * mExcaliburValue;
            TEXT_SKIP_VALUE.text = "+" + mCacheSkipLevel + "sec";
       }
    }
}
