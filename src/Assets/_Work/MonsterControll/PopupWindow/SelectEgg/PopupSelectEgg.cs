/*
 * Egg list popup with two modes chosen by IsPutEggSelect. With no saved monster (id ZERO), the
 * player must pick an egg to raise: the label shows and the back and close buttons are hidden.
 * Otherwise it is a browser, and a pick opens the database tree for that egg's group.
 */
using UnityEngine;
using UnityEngine.UI;

public class PopupSelectEgg : PopupBase {

    /// CODEGEN GENERATED BEGIN ///
    public BreedingManager BREEDING_MANAGER;
    public Image IMAGE_LABEL_BACK;
    public Text TEXT_LABEL;
    public Button BTN_BACK;
    public Button BTN_CLOSE;
    /// CODEGEN GENERATED END ///

    //
    // 公開メソッド
    //

	protected override void SubOpenPopup() {
        base.SubOpenPopup();
        
        var is_english = Global.Instance.IsEnglish();

        if (IsPutEggSelect()) {            
            IMAGE_LABEL_BACK.gameObject.SetActive(true);
            TEXT_LABEL.text = is_english ? "Egg list" : "育成するタマゴを選択して下さい";            
            BTN_BACK.gameObject.SetActive(false);
            BTN_CLOSE.gameObject.SetActive(false);
        } else {            
            IMAGE_LABEL_BACK.gameObject.SetActive(false);
            BTN_BACK.gameObject.SetActive(true);
            BTN_CLOSE.gameObject.SetActive(true);
        }
    }

    protected override void SubClosePopup() {
        base.SubClosePopup();
    }

    protected override bool SubIsAbleClose() {
        // Closability is tied to the close button, so in egg-pick mode the popup cannot be
        // dismissed without choosing an egg.
        return BTN_CLOSE.gameObject.activeInHierarchy;
    }

    public void PutEgg(MonsterId.ID id) {
        if (IsPutEggSelect()) {
            AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_BUTTON);
            //ニックネーム削除
            	Global.Instance.GetSaveData().mName = string.Empty;


            BREEDING_MANAGER.ChangeMonster(id, true);
            POPUP_WINDOW.ClosePopupWindow();
            if (Global.Instance.GetSaveData().mTapNum <= 5) {
                // Invoke finds the method by its name string, so renaming StartTutorial stops the
                // help popup from opening. Only players with 5 or fewer taps get it, one second
                // after the window closes.
                Invoke("StartTutorial", 1f);
            }
        } else {
            Global.Instance.GetShareData().mOpenDatabaseTreeGroupId = GroupId.GetGroupId(id);
            POPUP_WINDOW.OpenPopupWindow(PopupWindow.POPUP_WINDOW.PP_WND_DATABASE_TREE);
        }
    }

    private bool IsPutEggSelect() {
        return Global.Instance.GetSaveData().GetMonsterId() == MonsterId.ID.ZERO
               ;
    }

    private void StartTutorial() {
        POPUP_WINDOW.OpenPopupWindow(PopupWindow.POPUP_WINDOW.PP_WND_HELP);
    }
}
