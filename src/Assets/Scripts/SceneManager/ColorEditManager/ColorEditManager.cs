/*
 * Drives a color-editing scene where one color picker edits either the board color or the font
 * color, and previews the result on the buttons and the background. ColorChange applies a color to
 * whichever target mTextColorEditing selects, and SwitchEditTarget flips that target and reloads
 * the picker with the target's current color. GoTitleScene reads the preview colors back from the
 * title button and its text, encodes them as integers and stores them in Global before loading the
 * title scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using uCPf;

public class ColorEditManager : SceneManagerBase
{
    public Image IMG_BACKGROUND;
    public Image IMG_TITLE_BUTTON_BACK;
    public Image IMG_DEFAULT_BUTTON_BACK;
    public Button TITLE_BUTTON;
    public Button DEFAULT_BUTTON;
    public Button BTN_BOARD;
    public Button BTN_TEXT;
    public ColorPicker COLOR_PICKER;
    private Text TITLE_TEXT;
    private Text DEFAULT_TEXT;
    private bool mTextColorEditing;

    protected override void SubStart()
    {
        base.SubStart();
        TITLE_TEXT = TITLE_BUTTON.GetComponentInChildren<Text>();
        DEFAULT_TEXT = DEFAULT_BUTTON.GetComponentInChildren<Text>();
        Application.targetFrameRate = 30;
        //日本語と英語を設定
        bool is_english = Global.Instance.IsEnglish();
        TITLE_TEXT.text = is_english ? "Back to title" : "タイトルに戻る";
        DEFAULT_TEXT.text = is_english ? "Default color" : "デフォルトカラー";
        BTN_BOARD.GetComponentInChildren<Text>().text = is_english ? "Board" : "背景色";
        BTN_TEXT.GetComponentInChildren<Text>().text = is_english ? "Font" : "テキスト色";
        // Paints the saved font color and then the saved board color. Setting the flag to true
        // afterward means the delayed SwitchEditTarget flips it to false, so editing starts on the
        // board.
        mTextColorEditing = true;
        ColorChange(Global.Instance.GetFontColor());
        mTextColorEditing = false;
        ColorChange(Global.Instance.GetBoardColor());
        mTextColorEditing = true;
        Invoke("SwitchEditTarget", 0.01f);    //デフォルトで反応した色を流したくないので処理を遅らせる
        OpenCurtain();
    }

    protected override void SubUpdate(float deltaTime)
    {
        base.SubUpdate(deltaTime);      //親クラスのUpdateを呼び出す
    }

    protected override void SubUpdateBySec()
    {
        base.SubUpdateBySec();      //親クラスのUpdateBySec()を呼び出す
    }

    protected override void SubOnPauseAction()
    {
        base.SubOnPauseAction();        //親クラスのOnPauseAction()を呼び出す
    }

    protected override void SubOnResumeAction()
    {
        base.SubOnResumeAction();       //親クラスのOnResumeAction()を呼び出す
    }

    //戻るボタンを押したとき
    protected override void SubBackKeyAction()
    {
        base.SubBackKeyAction();        //親クラスのBackKeyAction()を呼び出す
        AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_BUTTON);
        SceneManager.LoadScene("Title");
    }

    public void GoTitleScene()
    {
        // The title button image and text always carry the current board and font colors, because
        // ColorChange updates them for both targets, so they serve as the values to save.
        Global.Instance.ChangeBoardColor(CreateColorValue(TITLE_BUTTON.image.color), true);
        Global.Instance.ChangeFontColor(CreateColorValue(TITLE_TEXT.color), true);
        AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_BUTTON);
        SceneManager.LoadScene("Title");
    }

    public void ColorChange(Color color)
    {
        if (mTextColorEditing)
        {
            TITLE_TEXT.color = color;
            DEFAULT_TEXT.color = color;
            IMG_TITLE_BUTTON_BACK.color = color;
            IMG_DEFAULT_BUTTON_BACK.color = color;
        }
        else
        {
            TITLE_BUTTON.image.color = color;
            DEFAULT_BUTTON.image.color = color;
            IMG_BACKGROUND.color = color;
        }
    }

    public void SwitchEditTarget()
    {
        mTextColorEditing = !mTextColorEditing;
        // The button for the target currently being edited is disabled, and the other one stays
        // clickable.
        BTN_BOARD.interactable = mTextColorEditing;
        BTN_TEXT.interactable = !mTextColorEditing;
        COLOR_PICKER.Show(mTextColorEditing ? TITLE_TEXT.color : TITLE_BUTTON.image.color);
    }
    public void SetEditTargetToBoard()
    {
        // The flag is set opposite to the wanted target because SwitchEditTarget inverts it, which
        // here leaves board editing selected.
        mTextColorEditing = true;
        SwitchEditTarget();
    }
    public void SetEditTargetToText()
    {
        mTextColorEditing = false;
        SwitchEditTarget();
    }

    public void SetDefaultColor()
    {
        AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_BUTTON);
        Global.Instance.ChangeBoardColor(InitialValue.BOARD_COLOR, true);
        Global.Instance.ChangeFontColor(InitialValue.BOARD_FONT_COLOR, true);
        bool before = mTextColorEditing;
        mTextColorEditing = true;
        ColorChange(Global.Instance.GetFontColor());
        mTextColorEditing = false;
        ColorChange(Global.Instance.GetBoardColor());
        // Storing the inverse lets SwitchEditTarget flip the flag back to the target that was
        // active before, and it refreshes the picker with the new default color.
        mTextColorEditing = !before;
        SwitchEditTarget();
    }

    private int CreateColorValue(Color color)
    {
        // Each channel is scaled to 0–255 and rounded. For example, r=1.0, g≈0.5, b=0 gives 255,
        // 128 and 0.
        int r = System.Convert.ToInt32(color.r * 255);
        int g = System.Convert.ToInt32(color.g * 255);
        int b = System.Convert.ToInt32(color.b * 255);
        // Packs three digits per channel behind a leading 1, so leading zeros survive. The example
        // encodes to 1255128000, and the largest value, 1255255255, fits in an int.
        return 1000000000 + r * 1000000 + g * 1000 + b;
    }
}
