/*
 * Owns the single popup slot of the scene. OpenPopupWindow maps a POPUP_WINDOW value to one of the
 * assigned popup components, closes whatever was open, opens the new one over the BACK overlay and
 * starts a short bounce of BOARD. mCurrentWindow is the only record of what is open; it drives
 * IsOpen, IsAbleClose and the bounce in UpdatePopupWindow, which must be called each frame with
 * the frame time. Popups switch to each other through this class, so at most one is open at a
 * time.
 */
using UnityEngine;
using UnityEngine.UI;

public class PopupWindow : MonoBehaviour {
    /// CODEGEN GENERATED BEGIN ///
    public GameObject     BACK;
    public GameObject     BOARD;
    public PopupMenu      POPUP_MENU;  /* Foreign Object Reference */
    public PopupDatabaseTree POPUP_DATABASE_TREE;
    public PopupDatabaseDetail POPUP_DATABASE_DETAIL;
    public PopupGraveyard POPUP_GRAVEYARD;
    public PopupSummon    POPUP_SUMMON;
    public PopupReleaseConfirm POPUP_RELEASE_CONFIRM;
    public PopupOption    POPUP_OPTION;
    public PopupSelectEgg POPUP_SELECT_EGG;
    public PopupGraveEntry POPUP_GRAVE_ENTRY;
    public PopupMovieAd POPUP_MOVIE_AD;
    public PopupHelp POPUP_HELP;
    /// CODEGEN GENERATED END ///

    public enum POPUP_WINDOW {
        PP_WND_ZERO = 0,
        PP_WND_MENU,
        PP_WND_DATABASE_TREE,
        PP_WND_DATABASE_DETAIL,
        PP_WND_GRAVEYARD,
        PP_WND_SUMMON,
        PP_WND_RELEASE_CONFIRM,
        PP_WND_OPTION,
        PP_WND_SELECT_EGG,
        PP_WND_GRAVE_ENTRY,
        PP_WND_MOVIE_AD,
        PP_WND_HELP,
        PP_WND_NUM,
    }

    private const float OPEN_ACTION_TIME = 1f;
    private const float OPEN_ACTION_SPEED = 10f;
    private const float OPEN_ACTION_DISTANCE = 10f;

    private PopupBase mCurrentWindow;
    /// <summary>
    /// Bounce progress, counting down from OPEN_ACTION_TIME to 0.
    /// </summary>
    private float     mOpenActionCount;
    private float     mBoardPosY;

    void Awake() {
        mCurrentWindow   = null;
        mOpenActionCount = 0f;
    }

    // Use this for initialization
    void Start() {
        // Rest height of BOARD, read once in Start; the bounce is measured from it.
        mBoardPosY = BOARD.transform.localPosition.y;
    }

    //
    // 公開メソッド
    //
    public void UpdatePopupWindow(float deltaTime) {
        if (mCurrentWindow && mOpenActionCount > 0) {
            // At speed 10, the count runs from 1 to 0 in 0.1 seconds of accumulated deltaTime.
            mOpenActionCount -= OPEN_ACTION_SPEED * deltaTime;
            if (mOpenActionCount <= 0f) mOpenActionCount = 0f;

            float rate = mOpenActionCount / OPEN_ACTION_TIME;
            Vector2 p = BOARD.transform.localPosition;
            // This is one full sine cycle: as rate goes from 1 to 0, the board moves up by up to
            // 10, then down by up to 10, and ends on mBoardPosY when rate reaches 0.
            p.y = mBoardPosY + OPEN_ACTION_DISTANCE * Mathf.Sin(2.0f*Mathf.PI * (1.0f-rate));
            BOARD.transform.localPosition = p;
        }
    }
    public void OpenPopupWindow(POPUP_WINDOW window) {
        if (mCurrentWindow) {
            // The old popup is closed first, so switching never leaves two popups open.
            mCurrentWindow.ClosePopup();
        }
        PopupBase new_window = null;

        switch (window) {
        case POPUP_WINDOW.PP_WND_MENU:
            new_window = POPUP_MENU;
            break;
        case POPUP_WINDOW.PP_WND_DATABASE_TREE:
            new_window = POPUP_DATABASE_TREE;
            break;
        case POPUP_WINDOW.PP_WND_DATABASE_DETAIL:
            new_window = POPUP_DATABASE_DETAIL;
            break;
        case POPUP_WINDOW.PP_WND_GRAVEYARD:
            new_window = POPUP_GRAVEYARD;
            break;
        case POPUP_WINDOW.PP_WND_SUMMON:
            new_window = POPUP_SUMMON;
            break;
        case POPUP_WINDOW.PP_WND_RELEASE_CONFIRM:
            new_window = POPUP_RELEASE_CONFIRM;
            break;
        case POPUP_WINDOW.PP_WND_OPTION:
            new_window = POPUP_OPTION;
            break;
        case POPUP_WINDOW.PP_WND_SELECT_EGG:
            new_window = POPUP_SELECT_EGG;
            break;
        case POPUP_WINDOW.PP_WND_GRAVE_ENTRY:
            new_window = POPUP_GRAVE_ENTRY;
            break;
        case POPUP_WINDOW.PP_WND_MOVIE_AD:
            new_window = POPUP_MOVIE_AD;
            break;
        case POPUP_WINDOW.PP_WND_HELP:
            new_window = POPUP_HELP;
            break;
        }
        

        // For a value with no case, nothing opens and mCurrentWindow becomes null. The bounce
        // count and the open sound below still run.
        if (new_window) {
            BACK.SetActive(true);
            new_window.OpenPupup();
        }
        mCurrentWindow = new_window;
        mOpenActionCount = OPEN_ACTION_TIME;
        AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_POPUP_OPEN);
    }
    
    public void OpenPopupMenu() {
        OpenPopupWindow(POPUP_WINDOW.PP_WND_MENU);
    }

    public void OpenPopupHelp() {
        OpenPopupWindow(POPUP_WINDOW.PP_WND_HELP);
    }
    
    public void ClosePopupWindow() {
        if (mCurrentWindow) {
            mCurrentWindow.ClosePopup();
            mCurrentWindow = null;
        }
        // BACK is hidden even when no popup was open.
        BACK.SetActive(false);
    }

    public bool IsOpen() {
        return mCurrentWindow != null;
    }

    public bool IsAbleClose() {
        if (mCurrentWindow != null) {
            return mCurrentWindow.IsAbleClose();
        }
        // With nothing open this returns false, so callers do not try to close an empty slot.
        return false;
    }

    public void ShakeWindow() {
        // Restarting the count replays the open bounce as a shake.
        mOpenActionCount = OPEN_ACTION_TIME; 
    }
}
