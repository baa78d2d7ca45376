/*
 * Options popup for sound volumes and full screen. Opening copies the saved SE and BGM volumes
 * into the two panels, and closing copies the panel values back into save data, so slider changes
 * are stored only through SubClosePopup. The full-screen toggle writes the save flag first, and
 * both the button label and Screen.fullScreen then follow from that flag.
 */
using UnityEngine;
using UnityEngine.UI;

public class PopupOption : PopupBase {

    /// CODEGEN GENERATED BEGIN ///
    public VolumePanel VOL_PANEL_SE;  /* Foreign Object Reference */
    public VolumePanel VOL_PANEL_BGM;
    public Button BTN_FULLSCREEN_BTN;
    /// CODEGEN GENERATED END ///

    //
    // 公開メソッド
    //

    protected override void SubOpenPopup() {
        base.SubOpenPopup();
        VOL_PANEL_SE.SetVolume(Global.Instance.GetSaveData().mSeVolume);
        VOL_PANEL_BGM.SetVolume(Global.Instance.GetSaveData().mBgmVolume);

        UpdateFullScreenBtnLabel();
        BTN_FULLSCREEN_BTN.gameObject.SetActive(true);
    }

    protected override void SubClosePopup() {
        // These are written before base.SubClosePopup runs, so the values are already in save data
        // when the base close runs.
        Global.Instance.GetSaveData().mSeVolume = VOL_PANEL_SE.GetVolme();
        Global.Instance.GetSaveData().mBgmVolume = VOL_PANEL_BGM.GetVolme();
        base.SubClosePopup();
    }

    protected override bool SubIsAbleClose() {
        return true;
    }

    public void GoBack() {
        POPUP_WINDOW.OpenPopupWindow(PopupWindow.POPUP_WINDOW.PP_WND_MENU);
    }

    public void DoClose() {
        ClosePopupWindow();
        AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_POPUP_OPEN);
    }

    public void SwichFullScreen() {
        // The saved flag is flipped first, because the label and the screen mode below both read
        // it back.
        Global.Instance.GetSaveData().mFullScreenFlg = !Global.Instance.GetSaveData().mFullScreenFlg;

        UpdateFullScreenBtnLabel();

        Screen.fullScreen = Global.Instance.GetSaveData().mFullScreenFlg;
        AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_BUTTON);
    }

    private void UpdateFullScreenBtnLabel() {
        Text text = BTN_FULLSCREEN_BTN.GetComponentInChildren<Text>();
        // Uses Unity's object bool check: if there is no Text under the button, the label is left
        // unchanged.
        if (!text) return;

        if (Global.Instance.IsEnglish()) {
            if (Global.Instance.GetSaveData().mFullScreenFlg) {
                text.text = "Full screen : ON ";
            } else {
                text.text = "Full screen : OFF";
            }
        } else {
            if (Global.Instance.GetSaveData().mFullScreenFlg) {
                text.text = "フルスクリーン　オン";
            } else {
                text.text = "フルスクリーン　オフ";
            }
        }
    }

}
