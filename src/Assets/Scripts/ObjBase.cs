/*
 * Base for room objects: Unity's Awake and Start call overridable SubAwake and SubStart.
 */
using UnityEngine;

// 部屋に置かれる物の親
public class ObjBase : MonoBehaviour
{
    void Awake()
    {
        SubAwake();
    }

    void Start()
    {
        SubStart();
    }

    protected virtual void SubAwake()
    {
    }

    protected virtual void SubStart()
    {
    }
}
