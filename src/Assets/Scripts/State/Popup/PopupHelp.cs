/*
 * Pages through help content stored as two GameObject lists, one per language, showing a single
 * page at a time. The language flag picks the list. ChangePage clamps the requested index,
 * activates only that page of the chosen list, deactivates every page of both lists otherwise, and
 * updates the page text and the Prev/Next buttons. Opening always starts at the first page, and
 * paging does not wrap.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

/// <summary>
/// ヘルプポップアップのクラス
/// 
/// [概要]
/// ヘルプ情報を表示します。
/// </summary>
public class PopupHelp : PopupBase
{
    public List<GameObject> JPN_PAGE_LIST;
    public List<GameObject> ENG_PAGE_LIST;

    public Text TEXT_PAGE;
    public Button BTN_PREV;
    public Button BTN_NEXT;

    /// <summary>
    /// Index into the list for the current language. Every open resets it to 0.
    /// </summary>
    private int mCurrentPageIndex;

    protected override void  SubOpenPopup()
    {
        base.SubOpenPopup();

        ChangePage(0);
	}

    protected override void  SubClosePopup()
    {
        base.SubClosePopup();
	}

    protected override bool SubIsAbleClose()
    {
        return true;
    }

    //####################################
    // ボタンイベント実装
    //####################################
    /// <summary>
    /// 前のページに移動
    /// </summary>
    public void GoPrevPage()
    {
        ChangePage(mCurrentPageIndex - 1);
        ShakePopupWindow();

        AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_POPUP_OPEN);
    }

    /// <summary>
    /// 次のページに移動
    /// </summary>
    public void GoNextPage()
    {
        ChangePage(mCurrentPageIndex + 1);
        ShakePopupWindow();

        AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_POPUP_OPEN);
    }

    /// <summary>
    /// ポップアップを閉じる
    /// </summary>
    public void DoClose()
    {
        ClosePopupWindow();

        AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_POPUP_OPEN);
    }

    //####################################
    // その他メソッド実装
    //####################################
    /// <summary>
    /// ヘルプのページ最小値を取得
    /// </summary>
    /// <returns></returns>
    private int GetMinPageIndex()
    {
        return 0;
    }

    /// <summary>
    /// ヘルプのページ最大値を取得
    /// </summary>
    /// <returns></returns>
    private int GetMaxPageIndex()
    {
        // Last valid index of the current language's list. An empty list gives -1, so the text
        // reads "0 / 0" and both buttons are disabled.
        return (Global.Instance.IsEnglish()) ? ENG_PAGE_LIST.Count - 1 : JPN_PAGE_LIST.Count - 1;
    }

    /// <summary>
    /// ページのチェンジ
    /// </summary>
    /// <param name="index"></param>
    private void ChangePage(int index)
    {
        bool bEng = Global.Instance.IsEnglish();

        // Clamps instead of wrapping, so Prev on the first page and Next on the last page stay
        // where they are.
        if (index < GetMinPageIndex())
        {
            index = GetMinPageIndex();
        }
        else if (index > GetMaxPageIndex())
        {
            index = GetMaxPageIndex();
        }
        
        mCurrentPageIndex = index;

        // Both lists are walked, so pages of the other language are never left active.
        for (int i = 0; i < ENG_PAGE_LIST.Count; ++i)
        {
            ENG_PAGE_LIST[i].SetActive(bEng && i == index);
        }

        for (int i = 0; i < JPN_PAGE_LIST.Count; ++i)
        {
            JPN_PAGE_LIST[i].SetActive(!bEng && i == index);
        }

        //ページ数テキスト更新
        TEXT_PAGE.text = (mCurrentPageIndex + 1).ToString() + " / " + (GetMaxPageIndex() + 1).ToString();

        //Prevボタンの活性化切り替え
        BTN_PREV.interactable = index > GetMinPageIndex();

        //Nextボタンの活性化切り替え
        BTN_NEXT.interactable = index < GetMaxPageIndex();
    }
}
