/*
 * Runs the breeding room: the player's monster, an enemy, the poop, the goods and the battle
 * button, all held through public references. UpdateRoom is called each frame: it counts down the
 * release and enemy-leave timers and updates each object, freezing only the player's monster while
 * the hourglass is on. UpdateRoomBySec stops the monster walking while the hourglass is on or
 * goods move. Feeding and training happen only when the monster is free, and each counts an action
 * in the save data.
 */
using UnityEngine;
using UnityEngine.UI;

// 飼育部屋（モンスター、敵、うんち、グッズ）の管理
public class RoomManager : MonoBehaviour
{
    // 逃がしたり、敵が去ったりする時間
    private const float LEAVE_TIME = 1.0f;
    // 部屋の広さ
    private const float ROOM_AREA_X = 3.0f;

    /// <summary>
    /// Public references that the scene fills in.
    /// </summary>
    public Monster MONSTER;
    public Monster ENEMY;
    public Shit SHIT;
    public Goods GOODS;
    public Button BTN_BATTLE;

    private FieldId.ID mFieldId;
    private DecorationId.ID mDecorationId;
    /// <summary>
    /// A countdown started by ReleaseMonster. While it is positive the monster is not free, and
    /// when it ends the form becomes ZERO.
    /// </summary>
    private float mReleaseTime;
    private float mEnemyLeaveTime;

    void Awake()
    {
        mFieldId = FieldId.ID.ZERO;
        mDecorationId = DecorationId.ID.ZERO;
        mReleaseTime = 0.0f;
        mEnemyLeaveTime = 0.0f;
    }

    public void ChangeMonster(MonsterId.ID id)
    {
        // Cancels any pending release, so the new monster is not wiped when the old timer ends.
        mReleaseTime = 0.0f;
        MONSTER.ChangeMonster(id, true);
    }

    // 逃がす（去っていって、いなくなる）
    public void ReleaseMonster()
    {
        MONSTER.DoDeath();
        mReleaseTime = LEAVE_TIME;
    }

    public MonsterId.ID GetMyMonsterId()
    {
        return MONSTER.GetMonsterId();
    }

    public void DoDeathAction()
    {
        MONSTER.DoDeath();
    }

    // 敵を変える（ZEROならいない）
    public void ChangeEnemy(MonsterId.ID id, int level)
    {
        mEnemyLeaveTime = 0.0f;
        // For ZERO both the enemy object and the battle button are hidden. Otherwise the button's
        // label reads "Lv" plus the level, a space and the enemy's name, for example "Lv3 "
        // followed by the name.
        ENEMY.gameObject.SetActive(id != MonsterId.ID.ZERO);
        ENEMY.ChangeMonster(id, id != MonsterId.ID.ZERO);
        BTN_BATTLE.gameObject.SetActive(id != MonsterId.ID.ZERO);
        if (id != MonsterId.ID.ZERO)
        {
            BTN_BATTLE.GetComponentInChildren<Text>().text = "Lv" + level + " " + MonsterId.GetName(id, Global.Instance.IsEnglish());
        }
    }

    // 敵が去る
    public void ReleaseEnemy()
    {
        ENEMY.DoDeath();
        BTN_BATTLE.gameObject.SetActive(false);
        mEnemyLeaveTime = LEAVE_TIME;
    }

    // モンスターと敵を部屋の左右に置く
    public void SetRandomMonsterPosition()
    {
        // x lies in [0, 3]. The monster stands at -x facing right, and the enemy at 3 - x/2 facing
        // left; a roll of 0.5 gives x = 1.5, so they stand at -1.5 and 2.25.
        float x = RandomManager.Instance.GetRand() * ROOM_AREA_X;
        MONSTER.SetPositionX(-x);
        MONSTER.ChangeLeftFlg(false, true, 0.0f);
        ENEMY.SetPositionX(ROOM_AREA_X - x * 0.5f);
        ENEMY.ChangeLeftFlg(true, true, 0.0f);
    }

    public void UpdateRoom(float deltaTime, bool hourglassFlg)
    {
        if (mReleaseTime > 0.0f)
        {
            mReleaseTime -= deltaTime;
            if (mReleaseTime <= 0.0f)
            {
                MONSTER.ChangeMonster(MonsterId.ID.ZERO, false);
            }
        }
        if (mEnemyLeaveTime > 0.0f)
        {
            mEnemyLeaveTime -= deltaTime;
            if (mEnemyLeaveTime <= 0.0f)
            {
                // The level passed here is unused, since a ZERO enemy gets no label.
                ChangeEnemy(MonsterId.ID.ZERO, 1);
            }
        }

        // 砂時計の間は時間が止まる
        if (!hourglassFlg)
        {
            MONSTER.UpdateMonster(deltaTime);
        }
        // The enemy, the poop and the goods keep moving during the hourglass.
        ENEMY.UpdateMonster(deltaTime);
        SHIT.UpdateShit(deltaTime);
        GOODS.UpdateGoods(deltaTime);
    }

    public void UpdateRoomBySec(bool hourglassFlg)
    {
        MONSTER.SetDontMoveFlg(hourglassFlg || IsGoodsMoving());
    }

    // 何もしていないか
    // ignoreGoods: グッズが動いている間も良しとするか
    public bool IsMonsterFreeTime(bool ignoreGoods)
    {
        // The GRAVE form and a monster being released never count as free.
        if (GetMyMonsterId() == MonsterId.ID.ZERO || GetMyMonsterId() == MonsterId.ID.GRAVE || mReleaseTime > 0.0f)
        {
            return false;
        }
        return MONSTER.IsFree() && (ignoreGoods || !IsGoodsMoving());
    }

    // タップされた反応
    public void DoTapedMonsterAction()
    {
        // A tap checks only the monster's own state and not the release timer.
        if (MONSTER.IsFree())
        {
            MONSTER.DoJump();
            AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_MONSTER_VOICE);
        }
    }

    // エサを食べる
    public bool GiveFood(FoodId.ID id)
    {
        // Passing true lets the monster eat while goods are still moving.
        if (!IsMonsterFreeTime(true))
        {
            return false;
        }
        MONSTER.DoJump();
        AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_EAT);
        Global.Instance.GetSaveData().CountUpAmPmActionNum();
        return true;
    }

    // 特訓する（グッズがモンスターの横で動く）
    public bool DoTraining(StatusId.ID id)
    {
        if (!IsMonsterFreeTime(false))
        {
            return false;
        }
        // Six statuses map to four goods; any other id returns false and no action is counted.
        Goods.TYPE type = Goods.TYPE.ZERO;
        switch (id)
        {
            case StatusId.ID.HP:
            case StatusId.ID.POWER:
                type = Goods.TYPE.DUMBBELL;
                break;
            case StatusId.ID.INTELLIGENCE:
                type = Goods.TYPE.PENCIL;
                break;
            case StatusId.ID.VITALITY:
            case StatusId.ID.SPEED:
                type = Goods.TYPE.BALL;
                break;
            case StatusId.ID.MENTAL:
                type = Goods.TYPE.BOOK;
                break;
        }
        if (type == Goods.TYPE.ZERO)
        {
            return false;
        }
        // The goods start at the monster's x and facing. The monster stops walking right away, and
        // UpdateRoomBySec keeps it stopped until the goods are hidden again.
        GOODS.StartAction(type, MONSTER.transform.localPosition.x, MONSTER.IsLeft());
        MONSTER.SetDontMoveFlg(true);
        Global.Instance.GetSaveData().CountUpAmPmActionNum();
        return true;
    }

    public bool ChangeField(FieldId.ID id)
    {
        // Returns false when the id is unchanged, so callers can skip applying it again; only the
        // id is stored here.
        if (mFieldId == id)
        {
            return false;
        }
        mFieldId = id;
        return true;
    }

    public bool ChangeDecoration(DecorationId.ID id)
    {
        if (mDecorationId == id)
        {
            return false;
        }
        mDecorationId = id;
        return true;
    }

    // うんちを出す（もう出ていたらfalse）
    public bool AppearanceShit(bool instant)
    {
        if (SHIT.IsExist())
        {
            return false;
        }
        Vector3 pos = SHIT.transform.localPosition;
        // Placed one unit behind the monster: a monster facing left moves toward -x, so its poop
        // goes to +1.
        pos.x = MONSTER.transform.localPosition.x + ((MONSTER.IsLeft()) ? 1.0f : -1.0f);
        SHIT.transform.localPosition = pos;
        SHIT.ChangeLeftFlg(MONSTER.IsLeft());
        SHIT.DoAppearance(instant);
        return true;
    }

    public void DisappearanceShit(bool instant)
    {
        SHIT.DoDisappearance(instant);
    }

    public bool IsExistShit()
    {
        return SHIT.IsExist();
    }

    // グッズは動いている間だけ表示されている
    private bool IsGoodsMoving()
    {
        return GOODS.GOODS_DUMBBELL.gameObject.activeSelf || GOODS.GOODS_PENCIL.gameObject.activeSelf
            || GOODS.GOODS_BALL.gameObject.activeSelf || GOODS.GOODS_BOOK.gameObject.activeSelf;
    }
}
