/*
 * Converts a monster's ID and six stats to a nine-character code and back, using one of two
 * 100-position character lists. Data2Code keeps stats in tens, splits the ID into a hundreds digit
 * and a two-digit remainder, and computes three mod-10 check digits from these values. Stat
 * characters are shifted by a per-stat offset plus the ID, and the check digits share characters
 * with the ID parts. Code2Data reverses the mapping and accepts a code only if the ID is valid and
 * all three recomputed check digits match.
 */
using UnityEngine;

public class MonsterCodeConverter
{
  // 敵ＩＤの補正
  private const int OFFSET_HP = 9;
  private const int OFFSET_POW = 14;
  private const int OFFSET_VIT = 37;
  private const int OFFSET_INT = 53;
  private const int OFFSET_MEN = 75;
  private const int OFFSET_SPD = 89;

  // 使用可能なコード
  public static readonly string CH_LIST_ENG = "pΩt9πSe2Ls3u}6.4i(qEH>F[Nm'-fλx7Ubo0θ^CP#Y:JK~QdO,8=ΣIaBn%!R/G@;&hWZcygTD+$vVw*klM]A_j\"5|\\X<β1rz?`){";
  public static readonly string CH_LIST_JPN = "けれＦとみえＤ９をたきんっＢ６むすしＸぞおめこＷなやＣ８げにぬゆだじほ４よべＱてばざ？りさあいＡぶもＧらわ７ＲぎＨＭつＺＵまはちＬＪねそＴうかＮぐＥびごＰぢでＫどへふ５。せぼずＳの２づＶぜＹひるがく１";

  // データからコードに変えていく
  public static string Data2Code(MonsterId.ID id, int hp, int pow, int vit, int spd, int intelligence, int men, bool eng)
  {
    // Stats are stored in tens, so ones are dropped: 257 becomes 25 and decodes back as 250. A
    // stat of 1000 or more reaches 100 here and is written as the list's first character.
    hp /= 10;
    pow /= 10;
    vit /= 10;
    spd /= 10;
    intelligence /= 10;
    men /= 10;

    int idVal = (int)id;
    // Only the hundreds digit and the last two digits of the ID are encoded; for ID 105, num1 is 1
    // and num2 is 5.
    int num1 = ((idVal / 100) % 10);
    int num2 = (idVal % 100);
    int idCheck1 =
      (num1 + num2 + hp / 10 + pow / 10 + vit / 10 + spd + intelligence + men) % 10;
    int idCheck2 =
      (num1 + hp + pow + vit / 10 + spd / 10 + intelligence + men) % 10;
    int idCheck3 =
      (num2 + hp + pow + vit + spd / 10 + intelligence / 10 + men / 10) % 10;

    // Each character carries a value of 0..99, so a check digit is packed as the tens digit with
    // an ID digit or a second check digit as the ones; for ID 105 with all stats 0, cn1 is 61 and
    // cn2 is 15.
    int cn1 = idCheck1 * 10 + num1;
    int cn2 = idCheck2 * 10 + idCheck3;

    return
      Int2Str(cn1, 0, eng)
        + Int2Str(num2, 0, eng)
          + Int2Str(hp, OFFSET_HP + idVal, eng)
            + Int2Str(pow, OFFSET_POW + idVal, eng)
              + Int2Str(vit, OFFSET_VIT + idVal, eng)
                + Int2Str(spd, OFFSET_SPD + idVal, eng)
                  + Int2Str(intelligence, OFFSET_INT + idVal, eng)
                    + Int2Str(men, OFFSET_MEN + idVal, eng)
                      + Int2Str(cn2, 0, eng);
  }

  // コードからデータに変えていく
  public static bool Code2Data(ref MonsterSimpleData data, string code)
  {
    // The English list is tried first; the Japanese list is tried only if the English decode
    // fails.
    if (Code2Data(ref data, code, true))
    {
      return true;
    }
    if (Code2Data(ref data, code, false))
    {
      return true;
    }
    return false;
  }

  // コードからデータに変えていく
  public static bool Code2Data(ref MonsterSimpleData data, string code, bool eng)
  {
    // Codes must have exactly nine characters: two for the ID, six for the stats and one holding
    // two check digits.
    if (code.Length != 9)
    {
      return false;
    }

    int v1 = Str2Int(code.Substring(0, 1), 0, eng);
    int v2 = Str2Int(code.Substring(1, 1), 0, eng);

    // The ones digit of the first character is the ID's hundreds digit, and its tens digit is the
    // first check digit, compared at the end as num1_1.
    int num1 = v1 % 10;
    int idVal = num1 * 100 + v2;
    if (!MonsterId.IsEnableId((MonsterId.ID)idVal))
    {
      return false;
    }

    int hp = Str2Int(code.Substring(2, 1), OFFSET_HP + idVal, eng);
    int pow = Str2Int(code.Substring(3, 1), OFFSET_POW + idVal, eng);
    int vit = Str2Int(code.Substring(4, 1), OFFSET_VIT + idVal, eng);
    int spd = Str2Int(code.Substring(5, 1), OFFSET_SPD + idVal, eng);
    int intelligence = Str2Int(code.Substring(6, 1), OFFSET_INT + idVal, eng);
    int men = Str2Int(code.Substring(7, 1), OFFSET_MEN + idVal, eng);

    int v3 = Str2Int(code.Substring(8, 1), 0, eng);

    int num1_1 = v1 / 10;

    int num2 = v2;
    int idCheck1 = v3 / 10;
    int idCheck2 = v3 % 10;

    // The same three sums as in Data2Code, so any altered character that changes a checked digit
    // makes the code fail.
    int checkV1 =
      (num1 + num2 + hp / 10 + pow / 10 + vit / 10 + spd + intelligence + men) % 10;
    int checkV2 =
      (num1 + hp + pow + vit / 10 + spd / 10 + intelligence + men) % 10;
    int checkV3 =
      (num2 + hp + pow + vit + spd / 10 + intelligence / 10 + men / 10) % 10;

    if (num1_1 == checkV1 && idCheck1 == checkV2 && idCheck2 == checkV3)
    {
      // 基礎HPは1800とする
      data.InitDataByData((MonsterId.ID)idVal,
        1800, hp * 10, pow * 10, vit * 10, intelligence * 10, men * 10, spd * 10);
      return true;
    }
    return false;
  }

  // 文字からバイト値に変える
  private static int Str2Int(string str, int offset, bool eng)
  {
    // A character missing from the chosen list gives −1, which is returned without the offset
    // being applied.
    int code = (eng) ? CH_LIST_ENG.IndexOf(str) : CH_LIST_JPN.IndexOf(str);
    if (code < 0)
    {
      return code;
    }
    code -= offset;
    // Adding 100 until the value is non-negative undoes the encoder's modulo; index 3 with offset
    // 114 gives −111, then −11, then 89, and 89 + 114 = 203 % 100 = 3.
    for (; code < 0; code += 100) { }
    return code;
  }
  // バイト値から文字に変える
  private static string Int2Str(int value, int offset, bool eng)
  {
    // Values outside 0..99 cannot be encoded and are written as the list's first character.
    if (value < 0 || value >= 100)
    {
      return (eng) ? CH_LIST_ENG[0].ToString() : CH_LIST_JPN[0].ToString();
    }
    value += offset;
    // Indexing uses 0..99 after the modulo, so each list must hold at least 100 characters.
    value %= 100;
    return (eng) ? CH_LIST_ENG[value].ToString() : CH_LIST_JPN[value].ToString();
  }
}
