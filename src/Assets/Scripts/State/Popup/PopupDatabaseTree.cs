/*
 * Shows one monster group's evolution tree: an egg, a baby, four child monsters with four adult
 * buttons beside each, and a list of marks for the group's ULTRA-generation monsters. SubOpenPopup
 * reads the group from shared data and defaults to BUG when it is ZERO. ChangePage then builds the
 * mark list from the save flags, and one of four Update*Page methods assigns fixed monster ids to
 * the buttons. The detail popup sets mOpenDatabaseTreeGroupId before returning here, so the tree
 * reopens on that monster's group. GoBack here leads to the egg selection window.
 */
using UnityEngine;
using UnityEngine.UI;

public class PopupDatabaseTree : PopupBase
{
    //####################################
    // ボタン一覧
    //####################################
    public OpenPDDButton BTN_EGG;
    /// <summary>
    /// Buttons for each tree level. BTN_CHILDn and BTN_ADULTn_1 to _4 are filled together as one
    /// row in each Update*Page method.
    /// </summary>
    public OpenPDDButton BTN_BABY, BTN_CHILD1, BTN_CHILD2, BTN_CHILD3, BTN_CHILD4;
    public OpenPDDButton BTN_ADULT1_1, BTN_ADULT1_2, BTN_ADULT1_3, BTN_ADULT1_4;
    public OpenPDDButton BTN_ADULT2_1, BTN_ADULT2_2, BTN_ADULT2_3, BTN_ADULT2_4;
    public OpenPDDButton BTN_ADULT3_1, BTN_ADULT3_2, BTN_ADULT3_3, BTN_ADULT3_4;
    public OpenPDDButton BTN_ADULT4_1, BTN_ADULT4_2, BTN_ADULT4_3, BTN_ADULT4_4;

    /// <summary>
    /// Holds one mark per ULTRA-generation monster of the shown group, one per line.
    /// </summary>
    public Text TEXT_RATIO;


    //####################################
    // 継承メソッド
    //####################################
    protected override void SubOpenPopup()
    {
        base.SubOpenPopup();

        // ZERO means no group was requested, so the BUG page is shown by default and stored back
        // into shared data.
        if (Global.Instance.GetShareData().mOpenDatabaseTreeGroupId == GroupId.ID.ZERO)
        {
            Global.Instance.GetShareData().mOpenDatabaseTreeGroupId = GroupId.ID.BUG;
        }

        ChangePage(Global.Instance.GetShareData().mOpenDatabaseTreeGroupId);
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
    // ボタンイベント
    //####################################
    /// <summary>
    /// 戻る.
    /// </summary>
    public void GoBack()
    {
        // Returns to the egg selection popup and leaves the stored tree group unchanged.
        POPUP_WINDOW.OpenPopupWindow(PopupWindow.POPUP_WINDOW.PP_WND_SELECT_EGG);
    }

    /// <summary>
    /// 閉じる....
    /// </summary>
    public void DoClose()
    {
        // Closes without touching shared data, so the next open starts on the same group.
        ClosePopupWindow();

        AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_POPUP_OPEN);
    }

    //####################################
    // UI関数
    //####################################
    private void ChangePage(GroupId.ID id)
    {
        bool eng = Global.Instance.IsEnglish();

        // A single MonsterParamData instance that SetParam refills for each monster the loop
        // keeps.
        MonsterParamData monster = new MonsterParamData();

        string str = string.Empty;
        // Walks every MonsterId value in enum order, keeping only monsters in the requested group
        // whose generation is ULTRA. The marks therefore follow enum order, not button order.
        foreach (MonsterId.ID e_id in System.Enum.GetValues(typeof(MonsterId.ID)))
        {
            if (id != GroupId.GetGroupId(e_id))
            {
                continue;
            }

            // Parameters are loaded only after the cheap group check, so monsters from other
            // groups never reach master data.
            MonsterParamMaster.SetParam(ref monster, e_id);

            if (monster.mGenerationId != GenerationId.ID.ULTRA)
            {
                continue;
            }

            // Marks are ■ when bred, □ when only killed and ・ when neither. Breed is checked
            // first, so a monster both bred and killed shows ■.
            if (Global.Instance.GetSaveData().CheckDatabaseBreedFlg(e_id))
            {
                str += "\r\n■";
            }
            else if (Global.Instance.GetSaveData().CheckDatabaseKillFlg(e_id))
            {
                str += "\r\n□";
            }
            else
            {
                str += "\r\n・";
            }
        }
        // Each mark is preceded by a line break and one more is appended at the end. With no
        // matching monster, the text is a single line break.
        str += "\r\n";

        TEXT_RATIO.text = str;


        // Only the four handled groups refill the buttons. Any other group leaves the buttons
        // showing whatever the previous page assigned.
        switch (id)
        {
            case GroupId.ID.BUG:
            {
                UpdateBugPage();
                break;
            }
            case GroupId.ID.SLIME:
            {
                UpdateSlimePage();
                break;
            }
            case GroupId.ID.BEAST:
            {
                UpdateBeastPage();
                break;
            }
            case GroupId.ID.DEVIL:
            {
                UpdateDevilPage();
                break;
            }
        }
    }


    /// <summary>
    /// 虫
    /// </summary>
    private void UpdateBugPage()
    {
        // Every Update*Page fills the same slots in the same order: egg, baby, then four rows,
        // each a child button followed by its four adult buttons.
        BTN_EGG.ChangeMonsterId(MonsterId.ID.BUGEGG);

        BTN_BABY.ChangeMonsterId(MonsterId.ID.BUG);
        
        BTN_CHILD1.ChangeMonsterId(MonsterId.ID.FATBUG);
        BTN_ADULT1_1.ChangeMonsterId(MonsterId.ID.BALLOONBUG);
        BTN_ADULT1_2.ChangeMonsterId(MonsterId.ID.NEEDLEBUG);
        BTN_ADULT1_3.ChangeMonsterId(MonsterId.ID.WATERBUG);
        BTN_ADULT1_4.ChangeMonsterId(MonsterId.ID.SPIDER);

        BTN_CHILD2.ChangeMonsterId(MonsterId.ID.LONGBUG);
        BTN_ADULT2_1.ChangeMonsterId(MonsterId.ID.SEASNAKE);
        BTN_ADULT2_2.ChangeMonsterId(MonsterId.ID.SNAKEBUG);
        BTN_ADULT2_3.ChangeMonsterId(MonsterId.ID.BIGSLUG);
        BTN_ADULT2_4.ChangeMonsterId(MonsterId.ID.SCORPION);

        BTN_CHILD3.ChangeMonsterId(MonsterId.ID.FEATHERBUG);
        BTN_ADULT3_1.ChangeMonsterId(MonsterId.ID.MAYFLY);
        BTN_ADULT3_2.ChangeMonsterId(MonsterId.ID.KILLERBEE);
        BTN_ADULT3_3.ChangeMonsterId(MonsterId.ID.HERCULES);
        BTN_ADULT3_4.ChangeMonsterId(MonsterId.ID.BUTTERFLY);

        BTN_CHILD4.ChangeMonsterId(MonsterId.ID.HUMANBUG);
        BTN_ADULT4_1.ChangeMonsterId(MonsterId.ID.WEAPONBUG);
        BTN_ADULT4_2.ChangeMonsterId(MonsterId.ID.ARMORBUG);
        BTN_ADULT4_3.ChangeMonsterId(MonsterId.ID.MANTIS);
        BTN_ADULT4_4.ChangeMonsterId(MonsterId.ID.BUGPAWN);
        
    }

    /// <summary>
    /// スライム
    /// </summary>
    private void UpdateSlimePage()
    {
        // Same slot layout as UpdateBugPage, filled with the slime group's ids.
        BTN_EGG.ChangeMonsterId(MonsterId.ID.SLIMEEGG);

        BTN_BABY.ChangeMonsterId(MonsterId.ID.BABYSLIME);

        BTN_CHILD1.ChangeMonsterId(MonsterId.ID.SLIME);
        BTN_ADULT1_1.ChangeMonsterId(MonsterId.ID.TALLSLIME);
        BTN_ADULT1_2.ChangeMonsterId(MonsterId.ID.HEATSLIME);
        BTN_ADULT1_3.ChangeMonsterId(MonsterId.ID.GREENSLIME);
        BTN_ADULT1_4.ChangeMonsterId(MonsterId.ID.DROPSLIME);

        BTN_CHILD2.ChangeMonsterId(MonsterId.ID.EARSLIME);
        BTN_ADULT2_1.ChangeMonsterId(MonsterId.ID.ANGELSLIME);
        BTN_ADULT2_2.ChangeMonsterId(MonsterId.ID.PUDDINGSLIME);
        BTN_ADULT2_3.ChangeMonsterId(MonsterId.ID.TWINSLIME);
        BTN_ADULT2_4.ChangeMonsterId(MonsterId.ID.RABBITSLIME);

        BTN_CHILD3.ChangeMonsterId(MonsterId.ID.BIOSLIME);
        BTN_ADULT3_1.ChangeMonsterId(MonsterId.ID.SHELLSLIME);
        BTN_ADULT3_2.ChangeMonsterId(MonsterId.ID.POISONSLIME);
        BTN_ADULT3_3.ChangeMonsterId(MonsterId.ID.LIQUIDSLIME);
        BTN_ADULT3_4.ChangeMonsterId(MonsterId.ID.METALSLIME);

        BTN_CHILD4.ChangeMonsterId(MonsterId.ID.LEGSLIME);
        BTN_ADULT4_1.ChangeMonsterId(MonsterId.ID.GENTLESLIME);
        BTN_ADULT4_2.ChangeMonsterId(MonsterId.ID.OCTOSLIME);
        BTN_ADULT4_3.ChangeMonsterId(MonsterId.ID.GELSLIME);
        BTN_ADULT4_4.ChangeMonsterId(MonsterId.ID.BODYSLIME);
    }

    /// <summary>
    /// 獣
    /// </summary>
    private void UpdateBeastPage()
    {
        // Same slot layout as UpdateBugPage, filled with the beast group's ids.
        BTN_EGG.ChangeMonsterId(MonsterId.ID.BEASTEGG);

        BTN_BABY.ChangeMonsterId(MonsterId.ID.BEASTBABY);

        BTN_CHILD1.ChangeMonsterId(MonsterId.ID.BEAST);
        BTN_ADULT1_1.ChangeMonsterId(MonsterId.ID.EARBEAST);
        BTN_ADULT1_2.ChangeMonsterId(MonsterId.ID.SWORDBEAST);
        BTN_ADULT1_3.ChangeMonsterId(MonsterId.ID.HORNBEAST);
        BTN_ADULT1_4.ChangeMonsterId(MonsterId.ID.BITEBEAST);

        BTN_CHILD2.ChangeMonsterId(MonsterId.ID.MINIBEAR);
        BTN_ADULT2_1.ChangeMonsterId(MonsterId.ID.PRIMITIVEBEAR);
        BTN_ADULT2_2.ChangeMonsterId(MonsterId.ID.LONGBEAR);
        BTN_ADULT2_3.ChangeMonsterId(MonsterId.ID.KNUCKLEBEAR);
        BTN_ADULT2_4.ChangeMonsterId(MonsterId.ID.GRIZZLY);

        BTN_CHILD3.ChangeMonsterId(MonsterId.ID.SQUIRREL);
        BTN_ADULT3_1.ChangeMonsterId(MonsterId.ID.BEAVER);
        BTN_ADULT3_2.ChangeMonsterId(MonsterId.ID.MOMONGA);
        BTN_ADULT3_3.ChangeMonsterId(MonsterId.ID.DOG);
        BTN_ADULT3_4.ChangeMonsterId(MonsterId.ID.CAT);

        BTN_CHILD4.ChangeMonsterId(MonsterId.ID.CHICK);
        BTN_ADULT4_1.ChangeMonsterId(MonsterId.ID.CHICKKNIGHT);
        BTN_ADULT4_2.ChangeMonsterId(MonsterId.ID.CHICKEN); 
        BTN_ADULT4_3.ChangeMonsterId(MonsterId.ID.WHITEBIRD);
        BTN_ADULT4_4.ChangeMonsterId(MonsterId.ID.ROADRUNNER);
    }

    /// <summary>
    /// 魔
    /// </summary>
    private void UpdateDevilPage()
    {
        // Same slot layout as UpdateBugPage, filled with the devil group's ids.
        BTN_EGG.ChangeMonsterId(MonsterId.ID.DEVILEGG);
        
        BTN_BABY.ChangeMonsterId(MonsterId.ID.BLACKY);

        BTN_CHILD1.ChangeMonsterId(MonsterId.ID.BAT);
        BTN_ADULT1_1.ChangeMonsterId(MonsterId.ID.MINIDEVIL);
        BTN_ADULT1_2.ChangeMonsterId(MonsterId.ID.HEATWING);
        BTN_ADULT1_3.ChangeMonsterId(MonsterId.ID.HARPY);
        BTN_ADULT1_4.ChangeMonsterId(MonsterId.ID.VAMPIRE);

        BTN_CHILD2.ChangeMonsterId(MonsterId.ID.LITTLEEYE);
        BTN_ADULT2_1.ChangeMonsterId(MonsterId.ID.BIGHAND);
        BTN_ADULT2_2.ChangeMonsterId(MonsterId.ID.DEAMON);
        BTN_ADULT2_3.ChangeMonsterId(MonsterId.ID.FLYEYE);
        BTN_ADULT2_4.ChangeMonsterId(MonsterId.ID.EYECOPTER);

        BTN_CHILD3.ChangeMonsterId(MonsterId.ID.GHOST);
        BTN_ADULT3_1.ChangeMonsterId(MonsterId.ID.FLAME);
        BTN_ADULT3_2.ChangeMonsterId(MonsterId.ID.MIST);
        BTN_ADULT3_3.ChangeMonsterId(MonsterId.ID.PHANTOM);
        BTN_ADULT3_4.ChangeMonsterId(MonsterId.ID.MASK);

        BTN_CHILD4.ChangeMonsterId(MonsterId.ID.GLOOM);
        BTN_ADULT4_1.ChangeMonsterId(MonsterId.ID.GOBLIN);
        BTN_ADULT4_2.ChangeMonsterId(MonsterId.ID.DARKKNIGHT);
        BTN_ADULT4_3.ChangeMonsterId(MonsterId.ID.SKELETON);
        BTN_ADULT4_4.ChangeMonsterId(MonsterId.ID.ZOMBIE);
    }
}
