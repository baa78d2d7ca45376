/*
 * Top bar showing the game clock and a temporary movie-ad button. ActivateMovieAdButton shows the
 * button when energy is low and the same ad conditions as PopupMenu hold. Each UpdateClock call
 * counts down mMovieAdButtonLife and hides the button when it reaches 0.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class TopMenu : MonoBehaviour {

	//２秒おきに更新のため、かなり遅延が発生する。  
	private const int LIFE_VISIBLE_TIME = 2;

	private const int MOVIE_AD_BUTTON_LIFE = 60;


    /// CODEGEN GENERATED BEGIN ///
    public PopupWindow POPUP_WINDOW; /* Foreign Object Reference */
    public Text TEXT_CLOCK;
    /// CODEGEN GENERATED END ///

    /// CODEGEN GENERATED BEGIN ///
    public Button BTN_MOVIE_AD; /* Foreign Object Reference */
    /// CODEGEN GENERATED END ///

    private int             mMovieAdButtonLife;
    //
    //公開メソッド
    //
    public void UpdateClock(int hour, int min) {
        if( hour<12 ) {
            // The hour follows a space with no leading zero, so 9:05 shows as "AM 9:05" and 15:30
            // as "PM 3:30".
            TEXT_CLOCK.text = string.Format("AM{0: 0}:{1:00}", hour, min );
        } else {
            TEXT_CLOCK.text = string.Format("PM{0: 0}:{1:00}", hour-12, min );
        }

       if (mMovieAdButtonLife > 0) {
            mMovieAdButtonLife--;
            if (mMovieAdButtonLife <= 0) {
                BTN_MOVIE_AD.gameObject.SetActive(false);
            }
        }
    }

    public  void ActivateMovieAdButton() {

        float charge_level = (float)Global.Instance.GetSaveData().mEnergy / Global.Instance.GetMonsterParam().mEnergyTankSize;
        // Energy as a rounded percent of the tank, so 15 of 100 gives 15. At 20 or more the method
        // returns and leaves the button as it is.
        int percent = (int) (charge_level * 100.0f + 0.5f);

        if (percent>=20) return;   

        //前提：動画広告準備完了状態/残りライフポイント5400(1:30時間ぶん)以上/前回広告表示から15分経過

        bool b_View=false;
        
       
        if (Advertisement.IsReady() && Global.Instance.GetSaveData().mLife >= 5400 && (int)TimeUtil.GetUnixTime(System.DateTime.Now) - Global.Instance.GetSaveData().mLastMovieAdTime > 900) 
        {
              b_View = true;
         }
   
        if (b_View) {
            // The button stays visible for 60 UpdateClock calls unless it is hidden earlier.
            mMovieAdButtonLife = MOVIE_AD_BUTTON_LIFE;
            BTN_MOVIE_AD.gameObject.SetActive(true);
        }
    }

    public void DeActivateMovieAdButton() {
        mMovieAdButtonLife = 0;
        BTN_MOVIE_AD.gameObject.SetActive(false);
    }

    public void TapMovieAdButton() {
        POPUP_WINDOW.OpenPopupWindow(PopupWindow.POPUP_WINDOW.PP_WND_MOVIE_AD);
        BTN_MOVIE_AD.gameObject.SetActive(false);
    }
}
