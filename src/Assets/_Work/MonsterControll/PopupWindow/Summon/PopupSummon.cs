/*
 * Summon popup where the player types a friend's monster code. Opening drops the enemy's life to
 * 1, shows the player's own code as the input placeholder and clears the field. DoSummon passes
 * the typed text to BreedingManager.DoSummonEnemy, retries once with full-width characters
 * converted to half-width, and shakes the window if both fail. DoShare rebuilds the player's code
 * from the current monster and stats and posts it, with a name and hashtag, through
 * SocialConnector.
 */
using UnityEngine;
using UnityEngine.UI;

public class PopupSummon : PopupBase {

    /// CODEGEN GENERATED BEGIN ///
    public BreedingManager BREEDING_MANAGER; /* Foreign Object Reference */
    public Text          TEXT_MESSAGE;
    public InputField    INPUT_CODE;
    public Text          TEXT_PLACEHOLDER;
    /// CODEGEN GENERATED END ///

    private string mMyMonsterCode;

	//
	// 公開メソッド
	//
	protected override void SubOpenPopup() {
	    base.SubOpenPopup();
        
	    var life = Global.Instance.GetEnemyData().GetLife();
	    if (life > 0) {
	        // Adding 1 - life leaves exactly 1; for example, life 30 gets -29. A life of 0 or less
	        // is left as it is.
	        Global.Instance.GetEnemyData().AddLife(-1 * life + 1);
	    }

		var is_english = Global.Instance.IsEnglish();

        TEXT_MESSAGE.text = is_english ? "Input 9 digits of monster code.\r\n" + "Monsters will appear." : "9桁の魔物コードを入力して\r\nともだちのモンスターを召喚しよう";

	    // Encodes the current monster id and its six stats. DoShare builds the same code again
	    // rather than reusing this field.
	    mMyMonsterCode = MonsterCodeConverter.Data2Code(
            Global.Instance.GetMonsterParam().mMonsterId,
	        Global.Instance.GetSaveData().mStatusHp,
            Global.Instance.GetSaveData().mStatusPow,
            Global.Instance.GetSaveData().mStatusVit,
            Global.Instance.GetSaveData().mStatusSpd,
            Global.Instance.GetSaveData().mStatusInt,
	        Global.Instance.GetSaveData().mStatusMen,
	        Global.Instance.IsEnglish());

		TEXT_PLACEHOLDER.text = (is_english ? "e.g. " : "例)") + mMyMonsterCode;
        Debug.Log("monster code 【" + mMyMonsterCode);
        // Each opening starts with an empty field, so the placeholder showing the example code is
        // visible.
        INPUT_CODE.text = string.Empty;

	}

	protected override void SubClosePopup() {
		base.SubClosePopup();
    }

	protected override bool SubIsAbleClose() {
		return true;
	}

    //コード入力確定。モンスターを召喚する
    public void DoSummon() {
        if (BREEDING_MANAGER.DoSummonEnemy(INPUT_CODE.text)) {
            ClosePopupWindow();
        } else {
            //IpadやMacでは全角数字が入力されコードとして解釈できないことがあるので、半角に変換して再度入力できるようにする。
            var half_code = ConvertUtil.ConvFull2Half(INPUT_CODE.text);
            if (BREEDING_MANAGER.DoSummonEnemy(half_code)) {
                ClosePopupWindow();
            } else {
                //NGだったらNGのサウンドを鳴らして、ウインドウを揺らす
                AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_NG);
                ShakePopupWindow();
            }
        }
     }

    public void DoShare() {
        AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_BUTTON);

        var is_english = Global.Instance.IsEnglish();

        var name = Global.Instance.GetSaveData().mName;
        // An empty nickname falls back to the monster's species name in the current language.
        if (name.Length <= 0) {
			name = MonsterId.GetName(Global.Instance.GetMonsterParam().mMonsterId, is_english);
        }

        var id_name = MonsterCodeConverter.Data2Code(
            Global.Instance.GetMonsterParam().mMonsterId,
			Global.Instance.GetSaveData().mStatusHp,
			Global.Instance.GetSaveData().mStatusPow,
			Global.Instance.GetSaveData().mStatusVit,
			Global.Instance.GetSaveData().mStatusSpd,
			Global.Instance.GetSaveData().mStatusInt,
			Global.Instance.GetSaveData().mStatusMen,
			is_english);

		var eventText = is_english ? "Go!{0}! Monster code【{1}】 {2}" : "行け！{0}！魔物コード【{1}】 {2}";
		// The placeholders take, in order, the name, the code and the hashtag chosen by language.
		var message = string.Format(eventText, name, id_name, is_english ? "#VoxelMonster" : "#ボクセルモンスター");

        SocialConnector.Share(message);

    }

    public void GoBack() {
        POPUP_WINDOW.OpenPopupWindow(PopupWindow.POPUP_WINDOW.PP_WND_MENU);
    }

    public void DoClose() {
        ClosePopupWindow();
        AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_POPUP_OPEN);
    }

}
