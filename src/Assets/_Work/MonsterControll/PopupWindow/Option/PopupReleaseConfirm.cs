/*
 * Confirmation popup for releasing the current monster. On open it builds the release button
 * caption from whatever TEXT_NAME already holds. DoRelease asks BreedingManager to release the
 * monster and then closes the popup.
 */
using UnityEngine;
using UnityEngine.UI;

public class PopupReleaseConfirm : PopupBase {

    /// CODEGEN GENERATED BEGIN ///
    public BreedingManager BREEDING_MANAGER;
    public Text TEXT_NAME;
    public Text TEXT_RELEASE_BUTTON_CAPTION;
    /// CODEGEN GENERATED END ///

    //
    // 公開メソッド
    //
	protected override void SubOpenPopup() {
		base.SubOpenPopup();

		if (Global.Instance.IsEnglish()) {
			// TEXT_NAME is read here, not set, so it must be filled before this popup opens.
			TEXT_RELEASE_BUTTON_CAPTION.text = "Release " + TEXT_NAME.text;
		} else {
			TEXT_RELEASE_BUTTON_CAPTION.text =  TEXT_NAME.text + "を逃がす";
		}
	}

    protected override void SubClosePopup() {
        base.SubClosePopup();
    }

    protected override bool SubIsAbleClose() {
        return true;
    }

    public void DoRelease() {
        BREEDING_MANAGER.ReleaseMonster();
        ClosePopupWindow();
    }

    public void GoBack() {
        POPUP_WINDOW.OpenPopupWindow(PopupWindow.POPUP_WINDOW.PP_WND_MENU);
    }

    public void DoClose() {
        ClosePopupWindow();
        AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_POPUP_OPEN);
    }
}
