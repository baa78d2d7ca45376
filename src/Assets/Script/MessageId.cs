/*
 * Maps each message ID to a display string, in English when eng is true and Japanese otherwise.
 * Most strings hold composite-format placeholders ({0}, {1}, {2}) for the caller to fill in.
 */
using UnityEngine;
using System;

public class MessageId {

  /// <summary>
  /// Values count up from EMPTY = 0, so FOOD_INFO is 16 and NUM is 17, the count of members above
  /// it.
  /// </summary>
  public enum ID {
    EMPTY = 0,
    FULL_STOMACH,           // お腹がいっぱいです
    LACK_OF_ENERGY_VI,      // 元気が足りません（{0}%必要）
    EVOLUTION_VS,           // {0}に進化しました
    GROWUP_HP_VI,           // ＨＰが{0}成長しました
    GROWUP_POW_VI,          // 腕力が{0}成長しました
    GROWUP_INT_VI,          // 知力が{0}成長しました
    GROWUP_VIT_VI,          // 体力が{0}成長しました
    GROWUP_MEN_VI,          // 精神が{0}成長しました
    GROWUP_SPD_VI,          // 敏捷が{0}成長しました
    ENCOUNT_ENEMY_VIVS,     // Lv{0}{1}が現れた
    TODO_MESSAGE,
    GET_NEW_DB_KILL_VS,     // {0}の進化条件を手に入れた
    GET_NEW_DB_BREED_VS,    // {0}の図鑑を手に入れた
    EGG_FOOD_NG,            // タマゴはエサを食べられません
    EGG_TRAINING_NG,        // タマゴはトレーニングできません
    FOOD_INFO,              // Wgt+{0}g　Ene+{1}%{2}"
    NUM,
  }

  /// <summary>
  /// Every ID except NUM has its own case.
  /// </summary>
  public static String GetStringFormat(MessageId.ID id, bool eng) {
    switch(id) {
    case MessageId.ID.EMPTY:
      return string.Empty;
    case MessageId.ID.FULL_STOMACH:
      return eng ? "Full stomach" : "お腹がいっぱいです";
    case MessageId.ID.LACK_OF_ENERGY_VI:
      return eng ? "Lack of energy({0}%)" : "元気が足りません（{0}%必要）";
    case MessageId.ID.EVOLUTION_VS:
      return eng ? "Evolved into {0}" : "{0}に進化しました";
    case MessageId.ID.GROWUP_HP_VI:
      return eng ? "HP up {0}" : "ＨＰが{0}成長しました";
    case MessageId.ID.GROWUP_POW_VI:
      return eng ? "Power up {0}" : "腕力が{0}成長しました";
    case MessageId.ID.GROWUP_INT_VI:
      return eng ? "Intelligence up {0}" : "知力が{0}成長しました";
    case MessageId.ID.GROWUP_VIT_VI:
      return eng ? "Vitality up {0}" : "体力が{0}成長しました";
    case MessageId.ID.GROWUP_MEN_VI:
      return eng ? "Mental up {0}" : "精神が{0}成長しました";
    case MessageId.ID.GROWUP_SPD_VI:
      return eng ? "Speed up {0}" : "敏捷が{0}成長しました";
    // The level fills {0} and the name fills {1}. For example, 5 and "Slime" give "Lv5 Slime
    // appeared !".
    case MessageId.ID.ENCOUNT_ENEMY_VIVS:
      return eng ? "Lv{0} {1} appeared !" : "Lv{0}{1}が現れた！";
    case MessageId.ID.TODO_MESSAGE:
      return eng ? "Todo!!" : "未実装";
    // Both DB IDs return the same English text, but their Japanese texts differ.
    case MessageId.ID.GET_NEW_DB_KILL_VS:
      return eng ? "You got data of {0}" : "{0}の進化条件を手に入れた";
    case MessageId.ID.GET_NEW_DB_BREED_VS:
      return eng ? "You got data of {0}" : "{0}の図鑑を手に入れた";
    case MessageId.ID.EGG_FOOD_NG:
      return eng ? "Egg still can't eat." : "タマゴはエサを食べられません";
    case MessageId.ID.EGG_TRAINING_NG:
      return eng ? "Egg still can't training." : "タマゴはトレーニングできません";
    // {2} is appended with no separator. A full-width space separates the weight and energy parts
    // in both languages.
    case MessageId.ID.FOOD_INFO:
      return eng ? "Wgt+{0}g　Ene+{1}%{2}" : "体重+{0}g　元気+{1}%{2}";

    }
    // Reached for NUM and for any integer cast to ID outside the declared values.
    return string.Empty;
  }
}
