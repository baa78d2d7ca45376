/*
 * Shows saved graves one page at a time, with one GravePanel per list entry. The page number lives
 * in shared data: GoPrevPage and GoNextPage store mPage minus or plus one and reopen this same
 * popup. SubOpenPopup then wraps the number into range and refills every panel from the grave
 * data.
 */
using UnityEngine.UI;
using System.Collections.Generic;

public class PopupGraveyard : PopupBase
{
    public List<GravePanel> GRAVE_PANEL_LIST;
    public Text TEXT_PAGE;

    private int mPage = 0;

    protected override void SubOpenPopup()
    {
        base.SubOpenPopup();

        //表示ページ決定
        mPage = Global.Instance.GetShareData().mGraveyardPage;
        // The last page index is 99 divided by the panel count. With 10 panels, n_max_page is 9
        // and pages run from 1 to 10. Stepping below page 1 wraps to page 10, and stepping past
        // page 10 wraps back to page 1.
        int n_max_page = 99 / GRAVE_PANEL_LIST.Count;
        if (mPage < 0)
        {
            mPage = n_max_page;
        }
        else if(mPage > n_max_page)
        {
            mPage = 0;
        }
        //ページテキスト設定
        TEXT_PAGE.text = (mPage+1) + " / " + (n_max_page+1);
        
        //墓ひとつひとつに情報を設定
        int start_data_index = mPage * GRAVE_PANEL_LIST.Count;
        // Page p shows grave indices from p*Count to p*Count+Count-1. With 10 panels, mPage 1
        // shows indices 10 to 19.
        for (int i = 0; i < GRAVE_PANEL_LIST.Count; ++i)
        {
            GRAVE_PANEL_LIST[i].InitPanel(Global.Instance.GetGraveData().GetData(start_data_index + i));
        }
    }

    protected override void SubClosePopup()
    {
        base.SubClosePopup();
    }

    //####################################
    // 継承メソッド
    //####################################
    protected override bool SubIsAbleClose()
    {
        return true;
    }

    //####################################
    // ボタンイベント実装
    //####################################
    public void GoBack()
    {
        // A non-ZERO id means PopupGraveEntry.DoYes ran, so Back closes the popup. Otherwise Back
        // opens the menu.
        if (Global.Instance.GetShareData().mNewEntryGraveMonsterId != MonsterId.ID.ZERO)
        {
            ClosePopupWindow();

            AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_POPUP_OPEN);
        }
        else
        {
            POPUP_WINDOW.OpenPopupWindow(PopupWindow.POPUP_WINDOW.PP_WND_MENU);
        }
    }

    public void GoPrevPage()
    {
        // Reopening the popup reruns SubOpenPopup, which wraps -1 to the last page.
        Global.Instance.GetShareData().mGraveyardPage = mPage - 1;
        POPUP_WINDOW.OpenPopupWindow(PopupWindow.POPUP_WINDOW.PP_WND_GRAVEYARD);
    }

    public void GoNextPage()
    {
        Global.Instance.GetShareData().mGraveyardPage = mPage + 1;
        POPUP_WINDOW.OpenPopupWindow(PopupWindow.POPUP_WINDOW.PP_WND_GRAVEYARD);
    }

    public void DoClose()
    {
        ClosePopupWindow();

        AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_POPUP_OPEN);
    }
}
