/*
 * Main menu popup. When it opens, it decides whether to show the movie-ad button. Each button
 * handler either asks the shared PopupWindow to switch to another popup or hands off to
 * BreedingManager. The ad check reads the save field that PopupMovieAd.ViewAd writes, so after an
 * ad is watched the button stays hidden for at least 900 seconds.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public class PopupMenu : PopupBase {
    /// CODEGEN GENERATED BEGIN ///
    public BreedingManager BREEDING_MANAGER;
    public Button BTN_MOVIE_AD;
    /// CODEGEN GENERATED END ///

    //
    // 公開メソッド
    //
    protected override void SubOpenPopup() {
         base.SubOpenPopup();

         /*動画広告ボタンの制御*/

         /*前提：動画広告準備完了状態/残りライフポイント5400(1:30時間ぶん)以上/前回広告表示から15分経過*/

        bool b_View=false;
        
       
        // All three conditions must hold. The time test is in seconds: a last ad at 1000 and now
        // 1901 gives 901 > 900, so the button shows; a gap of exactly 900 does not.
        if (Advertisement.IsReady() && Global.Instance.GetSaveData().mLife >= 5400 && (int)TimeUtil.GetUnixTime(System.DateTime.Now) - Global.Instance.GetSaveData().mLastMovieAdTime > 900) 
        {
              b_View = true;
          }

            BTN_MOVIE_AD.gameObject.SetActive(b_View);
    }
    
    protected override void SubClosePopup() {
        base.SubClosePopup();
    }

    protected override bool SubIsAbleClose() {
        return true;
    }

    public void DoRelease() {
        POPUP_WINDOW.OpenPopupWindow(PopupWindow.POPUP_WINDOW.PP_WND_RELEASE_CONFIRM);
    }

    public void GoDatabase() {
        POPUP_WINDOW.OpenPopupWindow(PopupWindow.POPUP_WINDOW.PP_WND_SELECT_EGG);
    }

    public void GoGraveyard() {
        // These are reset before opening, so the graveyard starts on its first page with no entry
        // marked as new.
        Global.Instance.GetShareData().mGraveyardPage = 0;
        Global.Instance.GetShareData().mNewEntryGraveMonsterId = MonsterId.ID.ZERO;
        POPUP_WINDOW.OpenPopupWindow(PopupWindow.POPUP_WINDOW.PP_WND_GRAVEYARD);
    }

    public void GoSummon() {
        POPUP_WINDOW.OpenPopupWindow(PopupWindow.POPUP_WINDOW.PP_WND_SUMMON);
    }

    public void GoOption() {
        POPUP_WINDOW.OpenPopupWindow(PopupWindow.POPUP_WINDOW.PP_WND_OPTION);
    }

    public void GoTitle() {
        AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_POPUP_OPEN);
        BREEDING_MANAGER.GoTitle();
    }

    public void DoClose() {
        ClosePopupWindow();
        AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_POPUP_OPEN);
    }

    /*動画広告*/
    public void GoMovieAd() {
        POPUP_WINDOW.OpenPopupWindow(PopupWindow.POPUP_WINDOW.PP_WND_MOVIE_AD);
    }
}
