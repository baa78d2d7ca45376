/*
 * Popup that lets the player pick how many hours to skip and then watch a video ad, after which
 * ViewAd records the time and applies the skip through BreedingManager. The chosen hours live in
 * mWarpTime and change only through ChangeWarpTime, which also rewrites the message and button
 * states. mMaxTime is the upper bound, taken from the current life.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public class PopupMovieAd : PopupBase
{

    /// CODEGEN GENERATED BEGIN ///
    public BreedingManager BREEDING_MANAGER; /* Foreign Object Reference */
    public Text TEXT_MESSAGE;
    public Button BTN_MINUS;
    public Button BTN_PLUS;
    /// CODEGEN GENERATED END ///

    private int mWarpTime;
    private int mMaxTime;
//
// 公開メソッド
//
protected override void SubOpenPopup() {
        base.SubOpenPopup();

        //現在ライフポイントから時間を計算する。ただし、最大で６時間
        mMaxTime = Global.Instance.GetSaveData().mLife/3600;
        if (mMaxTime>6) mMaxTime=6;

        ChangeWarpTime(1);
    }

    protected override void SubClosePopup() {
        base.SubClosePopup();
    }

    protected override bool SubIsAbleClose() {
    	return true;
    }
    
    public void ViewAd() {
        if (Advertisement.IsReady()) {
            // This timestamp is what the 900-second check in PopupMenu and TopMenu compares
            // against.
            Global.Instance.GetSaveData().mLastMovieAdTime = (int)TimeUtil.GetUnixTime(System.DateTime.Now);/*動画視聴終了時間保管*/
            BREEDING_MANAGER.TimeWarp(mWarpTime);
            Advertisement.Show();               
            
        }
   }

   /// <summary>
   /// There is no bound check here; the lower and upper limits come only from UpdateButtonState
   /// disabling the buttons.
   /// </summary>
   public void MinusTime() {
   	    ChangeWarpTime(mWarpTime - 1);
	    AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_BUTTON);
	}

   public void PlusTime() {
            ChangeWarpTime(mWarpTime + 1);
	AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_BUTTON);
    }

   public void GoBack() {
    	POPUP_WINDOW.OpenPopupWindow(PopupWindow.POPUP_WINDOW.PP_WND_MENU);
   }

    public void DoClose() {
    	ClosePopupWindow();
	AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_POPUP_OPEN);
    }

	private void ChangeWarpTime(int hour) {
		mWarpTime = hour;

		var is_english = Global.Instance.IsEnglish();
		TEXT_MESSAGE.text =
			is_english
			? "Watch a movie ad.\r\n" + "Put a clock forward " + mWarpTime + "hours."
			: "動画広告を見て\r\nゲーム時間を " + mWarpTime + "時間 進めますか？";

		UpdateButtonState();
	}

	private void UpdateButtonState() {
    	BTN_MINUS.interactable = (mWarpTime > 1);
    	BTN_PLUS.interactable = (mWarpTime < mMaxTime);
	}

}
