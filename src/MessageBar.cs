/*
 * Drives one message bar that slides in from the right, stays for PRINT_TIME seconds, slides back
 * out and then deactivates itself. PrintMessage resets the timer and the position. The owner must
 * call UpdateBar each frame to animate it.
 */
using UnityEngine;
using UnityEngine.UI;

public class MessageBar : MonoBehaviour {

	private const float PRINT_TIME = 5f;
	private const float POS_X_RIGHT = 340f;
	private const float POS_X_LEFT = 0f;
	private const float MOVE_SPEED = 800f;

	public Text TEXT_MESSAGE;
	public Image IMAGE_ICON;

	/* 表示中の残り時間 */
	/* 0になるとバーは下がる */
	private float mPrintTime;

	/* 初期化 */
	private void Start() {
		mPrintTime = 0.0f;
		gameObject.SetActive( false );
	}

	/* 毎フレーム更新 */
	public void UpdateBar( float deltaTime ) {
		// While the timer runs, the bar moves left at MOVE_SPEED until it is clamped at
		// POS_X_LEFT, which takes 340 / 800 = 0.425 s. Once the timer reaches zero, it moves right
		// and deactivates when it passes POS_X_RIGHT.
		if (mPrintTime > 0) {
			mPrintTime -= deltaTime;

			var vec = transform.localPosition;
			if (vec.x > POS_X_LEFT) {
				vec.x -= MOVE_SPEED * deltaTime;
				if( vec.x <= POS_X_LEFT )
				{
					vec.x = POS_X_LEFT;
				}
				transform.localPosition = vec;
			}
		} else {
			var vec = transform.localPosition;
			vec.x += MOVE_SPEED * deltaTime;
			if (vec.x > POS_X_RIGHT) {
				vec.x = POS_X_RIGHT;
				gameObject.SetActive (false);
			}
			transform.localPosition = vec;
		}
	}

	/* 表示中個別時間を返す */
	public float GetPrintTime() {
		return mPrintTime;
	}

	/* アイコンを設定する */
	public void ChangeIcon( Sprite sprite ) {
		IMAGE_ICON.gameObject.SetActive(true);
		IMAGE_ICON.sprite = sprite;
	}

	/* アイコンを削除する */
	public void DeleteIcon() {
		IMAGE_ICON.gameObject.SetActive(false);
	}

	/* テキストを表示る */
	public void PrintMessage( string msg ) {
		TEXT_MESSAGE.text = msg;
		mPrintTime = PRINT_TIME;
		gameObject.SetActive( true );
		var vec = transform.localPosition;
		vec.x = POS_X_RIGHT;
		transform.localPosition = vec;
	}
	
}
