/*
 * A lazily created singleton around one System.Random. GetRand returns 0 to 1 in steps of 0.0001;
 * GetIntRand's max is exclusive.
 */
using System;

public class RandomManager
{
    static RandomManager mInstance;
    Random mRandom = new Random();

    public static RandomManager Instance
    {
        get
        {
            if (mInstance == null)
            {
                mInstance = new RandomManager();
            }
            return mInstance;
        }
    }

    // 0以上1以下
    public float GetRand()
    {
        // Next(0, 10001) yields 0 to 10000, so 1.0 itself can be returned.
        return mRandom.Next(0, 10001) / 10000.0f;
    }

    // min以上max未満
    public int GetIntRand(int min, int max)
    {
        return mRandom.Next(min, max);
    }
}
