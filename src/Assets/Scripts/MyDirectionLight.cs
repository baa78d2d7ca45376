/*
 * Sets the light's rotation for a field; every field id gets 50° and -30°, since PLAIN shares the
 * default branch.
 */
using UnityEngine;

// フィールドに合わせた光源
public class MyDirectionLight : MonoBehaviour
{
    public void ChangeField(FieldId.ID id)
    {
        switch (id)
        {
            case FieldId.ID.PLAIN:
            default:
                transform.localRotation = Quaternion.Euler(50.0f, -30.0f, 0.0f);
                break;
        }
    }
}
