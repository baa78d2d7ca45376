/*
 * Meter that counts up to a target by one step per UpdateCurrentValue call. It scales the bar
 * width by the value over 99 and prints the value.
 */
using UnityEngine;
using UnityEngine.UI;

public class StatusMeter : MonoBehaviour {

    /// CODEGEN GENERATED BEGIN ///
    public Text TEXT_VALUE; /* Foreign Object Reference */
    public Image IMAGE_METER;
    /// CODEGEN GENERATED END ///

    private const int MAX_VALUE = 99;

    private int mTargetValue;
    private int mCurrentValue;

    void Awake() {
        mTargetValue = MAX_VALUE;
        mCurrentValue = 0;
    }

    public void ChangeValue(int value) {
        TEXT_VALUE.text = value .ToString();
        // For example, 33 gives a scale of 0.33, and 99 fills the bar.
        float rate = (float)value / MAX_VALUE;
        Vector2 scl = IMAGE_METER.transform.localScale;
        scl.x = rate;
        IMAGE_METER.transform.localScale = scl;
    }

    public void SetTargetValue(int value) {
        mTargetValue = value;
        mCurrentValue = 0;
        ChangeValue(mCurrentValue);
    }

    /// <summary>
    /// Advances one step per call, so a target of 50 needs 50 calls after SetTargetValue before
    /// this returns true.
    /// </summary>
    public bool UpdateCurrentValue() {
        if (mCurrentValue < mTargetValue) {
            mCurrentValue++;
            ChangeValue(mCurrentValue);
        }
        //期待値を実測値が超えていたらTrue
        return (mCurrentValue >= mTargetValue);
    }

}
