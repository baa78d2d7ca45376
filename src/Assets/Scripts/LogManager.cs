/*
 * A lazily created singleton that passes messages to Unity's Debug.Log.
 */
using UnityEngine;

public class LogManager
{
    static LogManager mInstance;

    public static LogManager Instance
    {
        get
        {
            if (mInstance == null)
            {
                mInstance = new LogManager();
            }
            return mInstance;
        }
    }

    public void Log(string message)
    {
        Debug.Log(message);
    }
}
