/*
 * Runs the training prop shown beside the user, one at a time. StartAction records the type,
 * leaves only that prop's object active, places it at a fixed offset to the user's left or right,
 * and starts its animation. UpdateGoods must be called each frame: it forwards deltaTime to the
 * active prop's update, and when that returns true it calls StartAction(ZERO), which hides all
 * four props and stops further updates. The props are placed through ObjBase, so each prop type
 * must derive from it.
 */
using UnityEngine;

public class Goods : MonoBehaviour
{
    public Dumbbell GOODS_DUMBBELL;
    public Pencil GOODS_PENCIL;
    public Ball GOODS_BALL;
    public Book GOODS_BOOK;

    public enum TYPE
    {
        ZERO,
        DUMBBELL,
        PENCIL,
        BALL,
        BOOK,

        NUM,
    };
    private TYPE mType;

    // Use this for initialization
    void Awake()
    {
        mType = TYPE.ZERO;
    }

    // 更新する
    public void UpdateGoods(float deltaTime)
    {
        // ZERO, NUM and any other value without a case never end, so nothing is updated and the
        // state stays as is.
        bool endFlg = false;
        switch (mType)
        {
            case TYPE.ZERO:
                endFlg = false;
                break;

            case TYPE.DUMBBELL:
                endFlg = GOODS_DUMBBELL.UpdateDumbbell(deltaTime);
                break;

            case TYPE.PENCIL:
                endFlg = GOODS_PENCIL.UpdatePencil(deltaTime);
                break;

            case TYPE.BALL:
                endFlg = GOODS_BALL.UpdateBall(deltaTime);
                break;
            case TYPE.BOOK:
                endFlg = GOODS_BOOK.UpdateBook(deltaTime);
                break;
        }

        // Ending goes through StartAction(ZERO) so the prop objects are also deactivated, not just
        // the state reset.
        if (endFlg)
        {
            StartAction(TYPE.ZERO, 0.0f, false);
        }
    }

    // 開始処理
    public void StartAction(TYPE type, float userPosX, bool userLeftFlg)
    {
        mType = type;
        // ChangeGoods runs first so the chosen prop is active before it is positioned and started;
        // a type without a case below, such as ZERO, only hides all props.
        ChangeGoods(type);
        switch (type)
        {
            case TYPE.DUMBBELL:
                // The offset is subtracted when the user faces left and added otherwise; with
                // userPosX 3 and left, the dumbbell goes to x = 2 and the ball to x = 0.5.
                SetGoodsPosition(GOODS_DUMBBELL, userPosX + 1.0f * ((userLeftFlg) ? -1 : 1));
                GOODS_DUMBBELL.DoJump();
                break;

            case TYPE.PENCIL:
                SetGoodsPosition(GOODS_PENCIL, userPosX + 0.4f * ((userLeftFlg) ? -1 : 1));
                GOODS_PENCIL.DoStart(userLeftFlg);
                break;

            case TYPE.BALL:
                SetGoodsPosition(GOODS_BALL, userPosX + 2.5f * ((userLeftFlg) ? -1 : 1));
                GOODS_BALL.DoStart(userLeftFlg, 0.45f, 0.8f, 3);
                break;

            case TYPE.BOOK:
                SetGoodsPosition(GOODS_BOOK, userPosX + 1.0f * ((userLeftFlg) ? -1 : 1));
                GOODS_BOOK.DoStart(2.5f);
                break;
        }
    }

    // グッズを変化する
    private void ChangeGoods(TYPE type)
    {
        // Exactly the prop matching type stays active; ZERO or NUM deactivates all four.
        GOODS_DUMBBELL.gameObject.SetActive(type == TYPE.DUMBBELL);
        GOODS_PENCIL.gameObject.SetActive(type == TYPE.PENCIL);
        GOODS_BALL.gameObject.SetActive(type == TYPE.BALL);
        GOODS_BOOK.gameObject.SetActive(type == TYPE.BOOK);
    }

    // 座標を設定する
    private void SetGoodsPosition(ObjBase obj, float posX)
    {
        Vector3 pos = obj.transform.localPosition;
        pos.x = posX;
        // Only local x changes; y and z keep whatever the prop already had.
        obj.transform.localPosition = pos;
    }
}
