/*
 * Shows a monster's picture in a button according to its database state, and opens the database
 * detail popup for that monster. ChangeMonsterId loads the state and the picture.
 * OpenPopupDatabaseDetail puts the stored id into shared data before opening the popup.
 */
using UnityEngine;
using UnityEngine.UI;

public class OpenPDDButton : MonoBehaviour {

	public enum DB_STATE {
		UNKNOWN,
		KILL,
		BREED,
	}

	public PopupWindow POPUP_WINDOW;
	public Image IMAGE_BODY;
	private MonsterId.ID mMonsterId;
	private Image mImageShadow;
	private DB_STATE mDbState;

	void Awake () {
		mMonsterId = MonsterId.ID.ZERO;
		mImageShadow = GetComponent<Image> ();
		mDbState = DB_STATE.UNKNOWN;
	}

	public void ChangeMonsterId( MonsterId.ID id )
	{
		mMonsterId = id;

		// データベース状態をロードする
		if (Global.Instance.GetSaveData ().CheckDatabaseBreedFlg (id)) {
			mDbState = DB_STATE.BREED;
		} else if (Global.Instance.GetSaveData ().CheckDatabaseKillFlg (id)) {
			mDbState = DB_STATE.KILL;
		} else {
			mDbState = DB_STATE.UNKNOWN;
		}

		// 影
		string filename = mDbState == DB_STATE.UNKNOWN ? "Sprites/MonsterPic/unknown_pic" : "Sprites/MonsterPic/" + MonsterId.GetFileName( id ) + "_pic";
		var sprite = Resources.Load<Sprite> (filename);
		mImageShadow.sprite = sprite;

		// 本体
		IMAGE_BODY.sprite = sprite;
		// Only BREED shows the picture with a white tint; KILL and UNKNOWN tint it black.
		IMAGE_BODY.color = mDbState == DB_STATE.BREED ? Color.white : Color.black;
		mImageShadow.gameObject.SetActive( id != MonsterId.ID.ZERO );
	}

	public void OpenPopupDatabaseDetail() {
		if (mMonsterId != MonsterId.ID.ZERO) {
			Global.Instance.GetShareData().mOpenDatabaseDetailMonsterId = mMonsterId;
			POPUP_WINDOW.OpenPopupWindow (PopupWindow.POPUP_WINDOW.PP_WND_DATABASE_DETAIL);
		}
	}

}
