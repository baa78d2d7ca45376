/*
 * On awake, paints this object's Camera background with Global's board color, if a Camera is
 * attached.
 */
using UnityEngine;

public class BackCamera : MonoBehaviour
{
    // Use this for initialization
    void Awake()
    {
        Camera cameraCom = GetComponent<Camera>();
        if (cameraCom)
        {
            cameraCom.backgroundColor = Global.Instance.GetBoardColor();
        }
    }
}
