/*
 * Shows one monster's database entry: picture, name, info text, growth-ratio bars, evolution links
 * and evolution conditions. On open, SubOpenPopup reads the monster id from shared data and falls
 * back to the currently raised monster when it is ZERO. UpdatePage then rebuilds every widget from
 * master data and the save data's breed and kill flags. How much is revealed depends on DB_STATE:
 * BREED shows everything, KILL shows a silhouette and a tentative name, and UNKNOWN hides nearly
 * everything. GoBack hands this monster's group to the tree popup through shared data, so the tree
 * opens on the matching page.
 */
using UnityEngine;
using UnityEngine.UI;

public class PopupDatabaseDetail : PopupBase
{
    /// <summary>
    /// Discovery level of the shown monster. UpdatePage picks BREED over KILL when both save flags
    /// are set.
    /// </summary>
    private enum DB_STATE
    {
        UNKNOWN,
        KILL,
        BREED
    }

    /// <summary>
    /// Prefix for a met condition or for the player's current monster as origin. CHECK_NG is a
    /// full-width blank used for unmet entries.
    /// </summary>
    private const string CHECK_OK = "☆";
    private const string CHECK_NG = "　";

    //####################################
    // ボタン一覧
    //####################################
    public Image IMAGE_PIC;
    public Text TEXT_NAME;
    public Text TEXT_INFO;
    public Text TEXT_CONDITION;
    public OpenPDDButton BTN_FROM;
    public OpenPDDButton BTN_TO_1;
    public OpenPDDButton BTN_TO_2;
    public OpenPDDButton BTN_TO_3;
    public OpenPDDButton BTN_TO_4;
    /// <summary>
    /// Branch lines drawn toward the evolution targets. UpdatePage shows, hides or stretches them
    /// according to how many targets exist.
    /// </summary>
    public GameObject IMG_BAR_1, IMG_BAR_2;
    /// <summary>
    /// Growth-ratio gauges whose X scale UpdatePage sets as the bar length.
    /// </summary>
    public GameObject IMG_ST_BAR_HP, IMG_ST_BAR_POW, IMG_ST_BAR_VIT;
    public GameObject IMG_ST_BAR_SPD, IMG_ST_BAR_INT, IMG_ST_BAR_MEN;


    //####################################
    // 継承メソッド
    //####################################
    protected override void SubOpenPopup()
    {
        base.SubOpenPopup();

        // ZERO means no monster was requested, so the current monster is used. It is written back
        // so GoBack later reads the same id.
        if (Global.Instance.GetShareData().mOpenDatabaseDetailMonsterId == MonsterId.ID.ZERO)
        {
            Global.Instance.GetShareData().mOpenDatabaseDetailMonsterId = Global.Instance.GetMonsterParam().mMonsterId;
        }

        UpdatePage(Global.Instance.GetShareData().mOpenDatabaseDetailMonsterId);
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
        // Stores this monster's group, because the tree popup reads mOpenDatabaseTreeGroupId on
        // open to choose its page.
        Global.Instance.GetShareData().mOpenDatabaseTreeGroupId = GroupId.GetGroupId(Global.Instance.GetShareData().mOpenDatabaseDetailMonsterId);

        POPUP_WINDOW.OpenPopupWindow(PopupWindow.POPUP_WINDOW.PP_WND_DATABASE_TREE);
    }

    /// <summary>
    /// 閉じる....
    /// </summary>
    public void DoClose()
    {
        ClosePopupWindow();
        
        AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_POPUP_OPEN);
    }

    /// <summary>
    /// 画面更新.
    /// </summary>
    private void UpdatePage(MonsterId.ID id)
    {
        //画面更新に使用するパラメータクラスインスタンス
        MonsterParamData monster = new MonsterParamData();
        // Fills a fresh MonsterParamData from master data. Below, only max life, growth ratios,
        // element, generation, min weight and the fly flag are read from it.
        MonsterParamMaster.SetParam(ref monster, id);

        //寿命テキスト作成用
        int diff_day = (monster.mMaxLife / (60 * 60 * 24));
        int diff_hour = ((monster.mMaxLife % (60 * 60 * 24)) / (60 * 60));
        int diff_min = ((monster.mMaxLife % (60 * 60)) / 60);
        int diff_sec = (monster.mMaxLife % 60);

        bool bEng = Global.Instance.IsEnglish();

        //該当モンスタが登録済みかチェックして画面に出すか出さないか判断する
        DB_STATE page_state = DB_STATE.UNKNOWN;

        // The breed flag is checked first, so a monster that was both bred and killed counts as
        // BREED.
        if (Global.Instance.GetSaveData().CheckDatabaseBreedFlg(id) == true)
        {
            page_state = DB_STATE.BREED;
        }
        else if (Global.Instance.GetSaveData().CheckDatabaseKillFlg(id) == true)
        {
            page_state = DB_STATE.KILL;
        }
        else
        {
            page_state = DB_STATE.UNKNOWN;
        }

        //大画像ファイル名
        string pic_path = (page_state == DB_STATE.UNKNOWN) ? "Sprites/MonsterPic/unknown_pic" : "Sprites/MonsterPic/" + MonsterId.GetFileName(id) + "_pic";

        //大画像更新
        IMAGE_PIC.sprite = Resources.Load<Sprite>(pic_path);
        // BREED draws the picture in its own colours. KILL multiplies it by black, leaving a
        // silhouette. UNKNOWN has already loaded the unknown picture instead of the monster's own.
        IMAGE_PIC.color = (page_state == DB_STATE.BREED) ? Color.white : Color.black;


        //成長率ゲージ
        if (page_state == DB_STATE.BREED)
        {
            // Maps a growth ratio to bar length: ratio 50 gives 0, 250 gives 0.5 and 450 gives the
            // full 1.0.
            ChangeObjScale(IMG_ST_BAR_HP, (monster.mGrowRatioHp - 50.0f) / 400.0f, 1.0f);
            ChangeObjScale(IMG_ST_BAR_POW, (monster.mGrowRatioPow - 50.0f) / 400.0f, 1.0f);
            ChangeObjScale(IMG_ST_BAR_VIT, (monster.mGrowRatioVit - 50.0f) / 400.0f, 1.0f);
            ChangeObjScale(IMG_ST_BAR_SPD, (monster.mGrowRatioSpd - 50.0f) / 400.0f, 1.0f);
            ChangeObjScale(IMG_ST_BAR_INT, (monster.mGrowRatioInt - 50.0f) / 400.0f, 1.0f);
            ChangeObjScale(IMG_ST_BAR_MEN, (monster.mGrowRatioMen - 50.0f) / 400.0f, 1.0f);
        }
        else
        {
            // Monsters that are only killed or unknown get a thin sliver instead of their real
            // ratios.
            ChangeObjScale(IMG_ST_BAR_HP, 0.02f, 1.0f);
            ChangeObjScale(IMG_ST_BAR_POW, 0.02f, 1.0f);
            ChangeObjScale(IMG_ST_BAR_VIT, 0.02f, 1.0f);
            ChangeObjScale(IMG_ST_BAR_SPD, 0.02f, 1.0f);
            ChangeObjScale(IMG_ST_BAR_INT, 0.02f, 1.0f);
            ChangeObjScale(IMG_ST_BAR_MEN, 0.02f, 1.0f);
        }

        // Origin monster, or ZERO when there is none. It feeds BTN_FROM and the first line of the
        // condition text.
        MonsterId.ID from_monster_id = EvolutionMaster.GetEvolutionFrom(id);
        BTN_FROM.ChangeMonsterId(from_monster_id);

        // GetEvolutionToList fills this array by ref. Only the first four entries have buttons,
        // but all five are counted below.
        MonsterId.ID[] to_monster_ids = new MonsterId.ID[5];
        EvolutionMaster.GetEvolutionToList(ref to_monster_ids, id);

        BTN_TO_1.ChangeMonsterId(to_monster_ids[0]);
        BTN_TO_2.ChangeMonsterId(to_monster_ids[1]);
        BTN_TO_3.ChangeMonsterId(to_monster_ids[2]);
        BTN_TO_4.ChangeMonsterId(to_monster_ids[3]);

        //TOに何か表示してあったら更新
        int n = 0;
        // Counts non-ZERO targets. The count decides how the target buttons are spread and how
        // long the branch bar is.
        for (int i = 0; i < to_monster_ids.Length; ++i)
        {
            if (to_monster_ids[i] != MonsterId.ID.ZERO) {
                n++;
            }
        }

        // With one target, the button sits level with the origin and no branch is drawn. With two
        // to four targets, IMG_BAR_1 is shown, IMG_BAR_2 is stretched vertically, and the buttons
        // are spaced around y 0, for example at +20.5 and -20.5 for two targets.
        switch (n)
        {
            case 0:
                {
                    IMG_BAR_1.SetActive(false);
                    ChangeObjScale(IMG_BAR_2, 0.0f, 0.0f);
                    break;
                }
            case 1:
                {
                    IMG_BAR_1.SetActive(false);
                    ChangeObjScale(IMG_BAR_2, 0.0f, 0.0f);
                    ChangeObjPos(BTN_TO_1.gameObject, 85.0f, 0.0f);
                    break;
                }
            case 2:
                {
                    IMG_BAR_1.SetActive(true);
                    ChangeObjScale(IMG_BAR_2, 1.0f, 0.35f);
                    ChangeObjPos(BTN_TO_1.gameObject, 104.0f, 20.5f);
                    ChangeObjPos(BTN_TO_2.gameObject, 104.0f, -20.5f);
                    break;
                }
            case 3:
                {
                    IMG_BAR_1.SetActive(true);
                    ChangeObjScale(IMG_BAR_2, 1.0f, 0.75f);
                    ChangeObjPos(BTN_TO_1.gameObject, 104.0f, 44.5f);
                    ChangeObjPos(BTN_TO_2.gameObject, 104.0f, 0.0f);
                    ChangeObjPos(BTN_TO_3.gameObject, 104.0f, -44.5f);
                    break;
                }
            case 4:
                {
                    IMG_BAR_1.SetActive(true);
                    ChangeObjScale(IMG_BAR_2, 1.0f, 1.0f);
                    ChangeObjPos(BTN_TO_1.gameObject, 104.0f, 59.5f);
                    ChangeObjPos(BTN_TO_2.gameObject, 104.0f, 20.0f);
                    ChangeObjPos(BTN_TO_3.gameObject, 104.0f, -20.0f);
                    ChangeObjPos(BTN_TO_4.gameObject, 104.0f, -59.5f);
                    break;
                }
        }


        if (page_state == DB_STATE.BREED)
        {
            TEXT_NAME.text = MonsterId.GetName(id, bEng);
        }
        else if (page_state == DB_STATE.KILL)
        {
            // A killed but never bred monster shows its name followed by a question mark.
            TEXT_NAME.text = MonsterId.GetName(id, bEng) + "？";
        }
        else
        {
            TEXT_NAME.text = "？？？";
        }

        if (bEng == true)
        {
            // Builds the lifespan text and skips zero parts. For example, 90061 seconds gives
            // "1day1h1min1s", 3600 gives "1h" and 0 gives an empty string.
            string timeStr = "";
            if (diff_day > 0)
            {
                timeStr += diff_day + "day";
            }

            if (diff_hour > 0)
            {
                timeStr += diff_hour + "h";
            }

            if (diff_min > 0)
            {
                timeStr += diff_min + "min";
            }

            if (diff_sec > 0)
            {
                timeStr += diff_sec + "s";
            }

            // On the English page, KILL still reveals the stats. Only UNKNOWN hides them.
            if (page_state == DB_STATE.UNKNOWN)
            {
                TEXT_INFO.text = "\r\n" +
                "Elemental: ？？？" + "\r\n" +
                "Generation: ？？？" + "\r\n" +
                "Lifespan: ？？？" + "\r\n" +
                "Min weight: ？？？" + "\r\n" +
                "Move type: ？？？" + "\r\n";
            }
            else
            {
                TEXT_INFO.text = "\r\n" +
                "Elemental: " + ElementalId.GetName(monster.mElementalId, bEng) + "\r\n" +
                "Generation: " + GenerationId.GetName(monster.mGenerationId, bEng) + "\r\n" +
                "Lifespan: " + timeStr + "\r\n" +
                "Min weight: " + monster.mMinWeight + "g" + "\r\n" +
                "Move type: " + ((monster.mFlyFlg == true) ? "Fly" : "Walk") + "\r\n";
            }

            // The origin line appears only when an origin exists, followed by three condition
            // slots. An unused ZERO slot yields an empty string but still adds a line break.
            EvolutionConditionData condition = new EvolutionConditionData();
            ConditionMaster.SetCondition(ref condition, id);
            TEXT_CONDITION.text = "Evolution condition" + "\r\n" +
            ((from_monster_id != MonsterId.ID.ZERO) ? CreateFromConditionStr(from_monster_id, bEng, page_state) + "\r\n" : string.Empty) +
            CreateConditionStr(condition.mCondition1, bEng, page_state) + "\r\n" +
            CreateConditionStr(condition.mCondition2, bEng, page_state) + "\r\n" +
            CreateConditionStr(condition.mCondition3, bEng, page_state) + "\r\n";
        }
        else
        {
            string timeStr = "";
            if (diff_day > 0)
            {
                timeStr += diff_day + "日";
            }

            if (diff_hour > 0)
            {
                timeStr += diff_hour + "時間";
            }

            if (diff_min > 0)
            {
                timeStr += diff_min + "分";
            }

            if (diff_sec > 0)
            {
                timeStr += diff_sec + "秒";
            }

            // The Japanese page shows the memo and stats only for BREED, so here KILL is treated
            // like UNKNOWN.
            string info_memo = (page_state == DB_STATE.BREED) ? MonsterMemoMaster.GetJapaneseMemo(id) : "？？？？";
            if (page_state == DB_STATE.BREED)
            {
                TEXT_INFO.text =
                "属性：" + ElementalId.GetName(monster.mElementalId, bEng) + "\r\n" +
                "寿命：" + timeStr + "\r\n" +
                "体重：" + monster.mMinWeight + "g以上" + "\r\n\r\n" +
                "ひとくちメモ" + "\r\n" +
                info_memo;
            }
            else
            {
                TEXT_INFO.text =
                "属性：？" + "\r\n" +
                "寿命：？" + "\r\n" +
                "体重：？" + "\r\n\r\n" +
                "ひとくちメモ" + "\r\n" +
                info_memo;
            }

            EvolutionConditionData condition = new EvolutionConditionData();
            ConditionMaster.SetCondition(ref condition, id);
            TEXT_CONDITION.text = "進化条件" + "\r\n" +
            ((from_monster_id != MonsterId.ID.ZERO) ? CreateFromConditionStr(from_monster_id ,bEng, page_state) + "\r\n" : string.Empty) +
            CreateConditionStr(condition.mCondition1, bEng, page_state) + "\r\n" +
            CreateConditionStr(condition.mCondition2, bEng, page_state) + "\r\n"+
            CreateConditionStr(condition.mCondition3, bEng, page_state) + "\r\n";
        }
        
    }

    /// <summary>
    /// Origin line of the condition text. It is hidden for UNKNOWN, prefixed with CHECK_OK when the
    /// player's current monster is this origin, and with CHECK_NG otherwise.
    /// </summary>
    private string CreateFromConditionStr(MonsterId.ID fromMonster, bool eng, DB_STATE dbst)
    {
        if (dbst == DB_STATE.UNKNOWN)
        {
            return "　？？？";
        }
        else if (Global.Instance.GetMonsterParam().mMonsterId == fromMonster)
        {
            //現在のモンスタ
            return CHECK_OK + MonsterId.GetName(fromMonster, eng);
        }
        else
        {
            return CHECK_NG + MonsterId.GetName(fromMonster, eng);
        }
    }

    /// <summary>
    /// One condition line. The ZERO check comes first, so unused slots stay blank even on an
    /// UNKNOWN page. Otherwise the prefix shows whether ConditionChecker passes against the current
    /// save data.
    /// </summary>
    private string CreateConditionStr(ConditionId.ID id, bool eng, DB_STATE dbst)
    {
        if (id == ConditionId.ID.ZERO)
        {
            return string.Empty;
        }

        if (dbst == DB_STATE.UNKNOWN)
        {
            return "　？？？";
        }

        string buf_condstr = (ConditionChecker.DoCheck(Global.Instance.GetSaveData(), id) == true) ? CHECK_OK : CHECK_NG;
        buf_condstr += ConditionId.GetName(id, eng);

        return buf_condstr;
    }

    /// <summary>
    /// Sets the local X and Y position of obj, and is used to place the target buttons.
    /// </summary>
    private void ChangeObjPos(GameObject obj, float x, float y)
    {
        Vector2 obj_pos = obj.transform.localPosition;
        obj_pos.x = x;
        obj_pos.y = y;
        obj.transform.localPosition = obj_pos;
    }

    /// <summary>
    /// Sets the local X and Y scale of obj. The bars use X as their length and Y as their height.
    /// </summary>
    private void ChangeObjScale(GameObject obj, float x, float y)
    {
        Vector2 obj_scale = obj.transform.localScale;
        obj_scale.x = x;
        obj_scale.y = y;
        obj.transform.localScale = obj_scale;
    }
}
