/*
 * Reports whether the submenu is open and closes it. UpdateBottomMenuBySec makes the feeding and
 * training buttons pressable only when a monster is present that is neither a grave nor an egg.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class BottomMenu : MonoBehaviour {
    /// CODEGEN GENERATED BEGIN ///
    public GameObject SUB_MENU;          /* 開いている下部メニュー */
    public List<Button> BTN_BREED_LIST;  /* エサ・特訓のボタン */
    /// CODEGEN GENERATED END ///

    //
    // 公開メソッド
    //
    public bool IsOpen() {
        return SUB_MENU.activeSelf;
    }

    public void CloseMenu() {
        SUB_MENU.SetActive(false);
    }

    // エサや特訓はタマゴやモンスターがいない時は押せない
    public void UpdateBottomMenuBySec() {
        var param = Global.Instance.GetMonsterParam();
        bool enable = param.mMonsterId != MonsterId.ID.ZERO && param.mMonsterId != MonsterId.ID.GRAVE && !param.IsEgg();
        foreach (var btn in BTN_BREED_LIST) {
            btn.interactable = enable;
        }
    }
}
