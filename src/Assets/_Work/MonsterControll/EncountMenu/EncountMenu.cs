using UnityEngine;
using UnityEngine.UI;

public class EncountMenu : MonoBehaviour {
    /// CODEGEN GENERATED BEGIN ///
    public Button BTN_NEW_DATABASE; /* 新規図鑑ページを開くボタン */
    /// CODEGEN GENERATED END ///

    //
    // 公開メソッド
    //
    public void SetNewDatabaseButtonEnable(bool flg) {
        BTN_NEW_DATABASE.gameObject.SetActive(flg);
    }
}
