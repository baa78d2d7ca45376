/*
 * Asks whether to add the current monster to the graveyard. DoYes encodes its id, six stats and
 * the language flag with MonsterCodeConverter, appends its name, saves the new grave record, and
 * opens the graveyard on page 0 with this monster stored as the new entry. DoNo just closes.
 */
using UnityEngine;
using UnityEngine.UI;

public class PopupGraveEntry : PopupBase
{
    protected override void SubOpenPopup()
    {
        base.SubOpenPopup();
    }

    protected override void SubClosePopup()
    {
        base.SubClosePopup();
    }

    public void DoYes()
    {
        Global global = Global.Instance;
        string formName = MonsterCodeConverter.Data2Code(global.GetSaveData().GetMonsterId(), global.GetSaveData().mStatusHp, global.GetSaveData().mStatusPow, global.GetSaveData().mStatusVit, global.GetSaveData().mStatusSpd, global.GetSaveData().mStatusInt, global.GetSaveData().mStatusMen, global.IsEnglish());
        formName += global.GetSaveData().mName;

        global.GetGraveData().AddGraveData(formName);
        global.SaveGraveData();
        global.GetShareData().mGraveyardPage = 0;
        // PopupGraveyard.GoBack checks this id to decide whether Back closes the popup or opens
        // the menu.
        global.GetShareData().mNewEntryGraveMonsterId = global.GetSaveData().GetMonsterId();

        POPUP_WINDOW.OpenPopupWindow(PopupWindow.POPUP_WINDOW.PP_WND_GRAVEYARD);
    }

    public void DoNo()
    {
        POPUP_WINDOW.ClosePopupWindow();

        AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_POPUP_OPEN);
    }
} 
