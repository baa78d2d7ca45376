/*
 * One volume row, for music or for sound effects, chosen by BGM_FLG. SetVolume clamps the level to
 * 0 through MAX_VOLUME and only updates the label. The up and down buttons also send the level to
 * AudioManager.
 */
using UnityEngine;
using UnityEngine.UI;

public class VolumePanel : MonoBehaviour {
    public const int MAX_VOLUME = 10;

    /// CODEGEN GENERATED BEGIN ///
    public bool BGM_FLG;        /* BGMの音量ならtrue、SEならfalse */
    public Text TEXT_VOLUME;
    /// CODEGEN GENERATED END ///

    private int mVolume;

    //
    // 公開メソッド
    //
    public void SetVolume(int volume) {
        mVolume = volume;
        if (mVolume < 0) mVolume = 0;
        if (mVolume > MAX_VOLUME) mVolume = MAX_VOLUME;
        TEXT_VOLUME.text = mVolume.ToString();
    }

    public int GetVolme() {
        return mVolume;
    }

    public void VolumeUp() {
        ChangeVolume(mVolume + 1);
    }

    public void VolumeDown() {
        ChangeVolume(mVolume - 1);
    }

    private void ChangeVolume(int volume) {
        SetVolume(volume);
        if (BGM_FLG) {
            // The float cast matters: level 7 gives 0.7, where integer division would give 0 for
            // every level below 10.
            AudioManager.Instance.SetBgmVolume((float)mVolume / MAX_VOLUME);
        } else {
            AudioManager.Instance.SetSeVolume((float)mVolume / MAX_VOLUME);
            AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_BUTTON);
        }
    }
}
