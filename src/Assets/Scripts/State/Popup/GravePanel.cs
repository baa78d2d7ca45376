/*
 * Shows one grave's name from a string whose first nine characters are a monster code and whose
 * rest is a name; shorter strings clear the text.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// お墓ひとつ分のパネル
/// 魔物コード(9桁)と名前から、モンスターの名前を表示します。
/// </summary>
public class GravePanel : MonoBehaviour
{
    private const int CODE_LENGTH = 9;

    public Text TEXT_NAME;

    public void InitPanel(string data)
    {
        if (data.Length < CODE_LENGTH)
        {
            TEXT_NAME.text = string.Empty;
            return;
        }

        string name = data.Substring(CODE_LENGTH);
        MonsterSimpleData monster = new MonsterSimpleData();
        // An empty name falls back to the name of the monster decoded from the code, and it stays
        // empty if decoding fails.
        if (name.Length <= 0 && MonsterCodeConverter.Code2Data(ref monster, data.Substring(0, CODE_LENGTH)))
        {
            name = MonsterId.GetName(monster.GetParam().mMonsterId, Global.Instance.IsEnglish());
        }
        TEXT_NAME.text = name;
    }
}
