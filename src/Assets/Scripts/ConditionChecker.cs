/*
 * Decides whether save data meets an evolution entry. DoAllCheck passes only if all three
 * condition slots pass, and DoCheck maps each condition ID to one comparison on SaveData fields.
 * Stat-top and element-top cases go to helpers that demand a strict lead over every rival, and the
 * all-stat cases go to a helper that checks a single floor across all six stats. Every comparison
 * only reads the data.
 */
using UnityEngine;

public class ConditionChecker
{
  /// <summary>
  /// Evaluation short-circuits: once a slot fails, the later slots are not checked. An empty slot
  /// holding ZERO always passes.
  /// </summary>
  public static bool DoAllCheck(SaveData data, EvolutionConditionData condition)
  {
    return DoCheck(data, condition.mCondition1)
      && DoCheck(data, condition.mCondition2)
      && DoCheck(data, condition.mCondition3);
  }

  // チェック
  public static bool DoCheck(SaveData data, ConditionId.ID id)
  {
    switch (id)
    {
      // ZERO means no requirement, so an entry that uses it in all three slots is always met.
      case ConditionId.ID.ZERO:
        return true;
      // たまご
      case ConditionId.ID.PUT_EGG:
        // PUT_EGG is never met by this check.
        return false;
      // ステータス最高値 
      case ConditionId.ID.ST_TOP_HP:
        // Ties lose: with HP 120 and POW 120, neither ST_TOP_HP nor ST_TOP_POW holds.
        return StatusTopCheck(ref data, StatusId.ID.HP);
      case ConditionId.ID.ST_TOP_POW:
        return StatusTopCheck(ref data, StatusId.ID.POWER);
      case ConditionId.ID.ST_TOP_INT:
        return StatusTopCheck(ref data, StatusId.ID.INTELLIGENCE);
      case ConditionId.ID.ST_TOP_VIT:
        return StatusTopCheck(ref data, StatusId.ID.VITALITY);
      case ConditionId.ID.ST_TOP_MEN:
        return StatusTopCheck(ref data, StatusId.ID.MENTAL);
      case ConditionId.ID.ST_TOP_SPD:
        return StatusTopCheck(ref data, StatusId.ID.SPEED);
      // ステータス下限
      case ConditionId.ID.ST_HP_GR_3:
        // The number in each ID name is one tenth of the threshold, so ST_HP_GR_3 needs mStatusHp
        // of at least 30, and each bound is inclusive.
        return data.mStatusHp >= 30;
      case ConditionId.ID.ST_HP_GR_5:
        return data.mStatusHp >= 50;
      case ConditionId.ID.ST_HP_GR_10:
        return data.mStatusHp >= 100;
      case ConditionId.ID.ST_HP_GR_20:
        return data.mStatusHp >= 200;
      case ConditionId.ID.ST_HP_GR_30:
        return data.mStatusHp >= 300;
      case ConditionId.ID.ST_POW_GR_3:
        return data.mStatusPow >= 30;
      case ConditionId.ID.ST_POW_GR_5:
        return data.mStatusPow >= 50;
      case ConditionId.ID.ST_POW_GR_10:
        return data.mStatusPow >= 100;
      case ConditionId.ID.ST_POW_GR_20:
        return data.mStatusPow >= 200;
      case ConditionId.ID.ST_POW_GR_30:
        return data.mStatusPow >= 300;
      case ConditionId.ID.ST_INT_GR_3:
        return data.mStatusInt >= 30;
      case ConditionId.ID.ST_INT_GR_5:
        return data.mStatusInt >= 50;
      case ConditionId.ID.ST_INT_GR_10:
        return data.mStatusInt >= 100;
      case ConditionId.ID.ST_INT_GR_20:
        return data.mStatusInt >= 200;
      case ConditionId.ID.ST_INT_GR_30:
        return data.mStatusInt >= 300;
      case ConditionId.ID.ST_VIT_GR_3:
        return data.mStatusVit >= 30;
      case ConditionId.ID.ST_VIT_GR_5:
        return data.mStatusVit >= 50;
      case ConditionId.ID.ST_VIT_GR_10:
        return data.mStatusVit >= 100;
      case ConditionId.ID.ST_VIT_GR_20:
        return data.mStatusVit >= 200;
      case ConditionId.ID.ST_VIT_GR_30:
        return data.mStatusVit >= 300;
      case ConditionId.ID.ST_MEN_GR_3:
        return data.mStatusMen >= 30;
      case ConditionId.ID.ST_MEN_GR_5:
        return data.mStatusMen >= 50;
      case ConditionId.ID.ST_MEN_GR_10:
        return data.mStatusMen >= 100;
      case ConditionId.ID.ST_MEN_GR_20:
        return data.mStatusMen >= 200;
      case ConditionId.ID.ST_MEN_GR_30:
        return data.mStatusMen >= 300;
      case ConditionId.ID.ST_SPD_GR_3:
        return data.mStatusSpd >= 30;
      case ConditionId.ID.ST_SPD_GR_5:
        return data.mStatusSpd >= 50;
      case ConditionId.ID.ST_SPD_GR_10:
        return data.mStatusSpd >= 100;
      case ConditionId.ID.ST_SPD_GR_20:
        return data.mStatusSpd >= 200;
      case ConditionId.ID.ST_SPD_GR_30:
        return data.mStatusSpd >= 300;
      // Every one of the six stats must reach the bound; for example, ST_ALL_GR_5 fails if any
      // single stat is 49.
      case ConditionId.ID.ST_ALL_GR_3:
        return AllStatusGrCheck(ref data, 30);
      case ConditionId.ID.ST_ALL_GR_5:
        return AllStatusGrCheck(ref data, 50);
      case ConditionId.ID.ST_ALL_GR_10:
        return AllStatusGrCheck(ref data, 100);
      case ConditionId.ID.ST_ALL_GR_20:
        return AllStatusGrCheck(ref data, 200);
      // 属性最高値
      case ConditionId.ID.ELM_TOP_FIRE:
        // Element tops also need a strict lead; fire 4, water 4, earth 1 meets none of them.
        return ElementalTopCheck(ref data, ElementalId.ID.FIRE);
      case ConditionId.ID.ELM_TOP_WATER:
        return ElementalTopCheck(ref data, ElementalId.ID.WATER);
      case ConditionId.ID.ELM_TOP_EARTH:
        return ElementalTopCheck(ref data, ElementalId.ID.EARTH);
      // 無属性確認
      case ConditionId.ID.ELM_NONE:
        // ELM_NONE reuses the NORMAL branch, which holds when fire, water and earth are all equal,
        // including all zero.
        return ElementalTopCheck(ref data, ElementalId.ID.NORMAL);
      // アクティブタイミング
      case ConditionId.ID.TZ_AM_GR:
        // Both time-of-day checks include equality, so with equal AM and PM action counts both
        // TZ_AM_GR and TZ_PM_GR pass.
        return data.mAmActionNum >= data.mPmActionNum;
      case ConditionId.ID.TZ_PM_GR:
        return data.mAmActionNum <= data.mPmActionNum;
      // vs人間対決結果
      case ConditionId.ID.VS_ZERO:
        // VS_ZERO requires no recorded wins or losses; the win and lose checks below are strict,
        // so a tied record meets neither.
        return (data.mBattleWinNum == 0 && data.mBattleLoseNum == 0);
      case ConditionId.ID.VS_WIN_GR:
        return data.mBattleWinNum > data.mBattleLoseNum;
      case ConditionId.ID.VS_LOSE_GR:
        return data.mBattleWinNum < data.mBattleLoseNum;
      // 設置物
      case ConditionId.ID.DECO_TV:
        // Only the decoration currently placed counts, not ones placed earlier.
        return data.GetCurrentDecorationId() == DecorationId.ID.TV;
      case ConditionId.ID.DECO_FRI:
        return data.GetCurrentDecorationId() == DecorationId.ID.FRIDGE;
      case ConditionId.ID.DECO_EX:
        return data.GetCurrentDecorationId() == DecorationId.ID.EXCALIBUR;
      case ConditionId.ID.DECO_TL:
        return data.GetCurrentDecorationId() == DecorationId.ID.TOILET;
      case ConditionId.ID.DECO_ST:
        return data.GetCurrentDecorationId() == DecorationId.ID.STATUE;
      // 体重
      case ConditionId.ID.WEIGHT_LE_50:
        // Bounds are inclusive on both sides, so a weight of exactly 50 meets both WEIGHT_LE_50
        // and WEIGHT_GR_50.
        return data.mWeight <= 50;
      case ConditionId.ID.WEIGHT_GR_50:
        return data.mWeight >= 50;
      case ConditionId.ID.WEIGHT_LE_100:
        return data.mWeight <= 100;
      case ConditionId.ID.WEIGHT_GR_100:
        return data.mWeight >= 100;
      case ConditionId.ID.WEIGHT_LE_200:
        return data.mWeight <= 200;
      case ConditionId.ID.WEIGHT_GR_200:
        return data.mWeight >= 200;
      // 空腹
      case ConditionId.ID.HUNGER_LE_1:
        // Thresholds are 3600 times the number in the name, so HUNGER_GR_3 needs mHungryTime of at
        // least 10800; as with weight, an exact match meets both the LE and GR forms.
        return data.mHungryTime <= 3600;
      case ConditionId.ID.HUNGER_GR_1:
        return data.mHungryTime >= 3600;
      case ConditionId.ID.HUNGER_LE_3:
        return data.mHungryTime <= 3600 * 3;
      case ConditionId.ID.HUNGER_GR_3:
        return data.mHungryTime >= 3600 * 3;
      case ConditionId.ID.HUNGER_LE_5:
        return data.mHungryTime <= 3600 * 5;
      case ConditionId.ID.HUNGER_GR_5:
        return data.mHungryTime >= 3600 * 5;
      // 上機嫌
      case ConditionId.ID.HAPPY_GR_0:
        // HAPPY_GR_0 uses a floor of 60 rather than 0, so a zero mEnergyMaxTime fails it.
        return data.mEnergyMaxTime >= 60;
      case ConditionId.ID.HAPPY_LE_1:
        return data.mEnergyMaxTime <= 3600;
      case ConditionId.ID.HAPPY_GR_1:
        return data.mEnergyMaxTime >= 3600;
      case ConditionId.ID.HAPPY_LE_3:
        return data.mEnergyMaxTime <= 3600 * 3;
      case ConditionId.ID.HAPPY_GR_3:
        return data.mEnergyMaxTime >= 3600 * 3;
      case ConditionId.ID.HAPPY_LE_5:
        return data.mEnergyMaxTime <= 3600 * 5;
      case ConditionId.ID.HAPPY_GR_5:
        return data.mEnergyMaxTime >= 3600 * 5;
      // うんち
      case ConditionId.ID.POO_LE_1:
        // Same scale as hunger: POO_LE_5 holds while mPooTime is at most 18000.
        return data.mPooTime<= 3600;
      case ConditionId.ID.POO_GR_1:
        return data.mPooTime >= 3600;
      case ConditionId.ID.POO_LE_3:
        return data.mPooTime <= 3600 * 3;
      case ConditionId.ID.POO_GR_3:
        return data.mPooTime >= 3600 * 3;
      case ConditionId.ID.POO_LE_5:
        return data.mPooTime <= 3600 * 5;
      case ConditionId.ID.POO_GR_5:
        return data.mPooTime >= 3600 * 5;
      // 属性
      case ConditionId.ID.ELM_FIRE_GR_3:
        // Element thresholds use the number in the name directly, unlike the stat thresholds,
        // which are ten times it; ELM_FIRE_GR_3 needs mElementFire of at least 3.
        return data.mElementFire >= 3;
      case ConditionId.ID.ELM_FIRE_GR_5:
        return data.mElementFire >= 5;
      case ConditionId.ID.ELM_FIRE_GR_10:
        return data.mElementFire >= 10;
      case ConditionId.ID.ELM_FIRE_GR_20:
        return data.mElementFire >= 20;
      case ConditionId.ID.ELM_WATER_GR_3:
        return data.mElementWater >= 3;
      case ConditionId.ID.ELM_WATER_GR_5:
        return data.mElementWater >= 5;
      case ConditionId.ID.ELM_WATER_GR_10:
        return data.mElementWater >= 10;
      case ConditionId.ID.ELM_WATER_GR_20:
        return data.mElementWater >= 20;
      case ConditionId.ID.ELM_EARTH_GR_3:
        return data.mElementEarth >= 3;
      case ConditionId.ID.ELM_EARTH_GR_5:
        return data.mElementEarth >= 5;
      case ConditionId.ID.ELM_EARTH_GR_10:
        return data.mElementEarth >= 10;
      case ConditionId.ID.ELM_EARTH_GR_20:
        return data.mElementEarth >= 20;
    }
    // Any ID without a case here fails the check.
    return false;
  }

  // ステータス最高か
  private static bool StatusTopCheck(ref SaveData data, StatusId.ID id)
  {
    // Each case requires the chosen stat to exceed all five others strictly; any other StatusId
    // falls through to false.
    switch (id)
    {
    case StatusId.ID.HP:
      return data.mStatusHp > data.mStatusPow
        && data.mStatusHp > data.mStatusInt
          && data.mStatusHp > data.mStatusVit
            && data.mStatusHp > data.mStatusMen
              && data.mStatusHp > data.mStatusSpd;
    case StatusId.ID.POWER:
      return data.mStatusPow > data.mStatusHp
        && data.mStatusPow > data.mStatusInt
          && data.mStatusPow > data.mStatusVit
            && data.mStatusPow > data.mStatusMen
              && data.mStatusPow > data.mStatusSpd;
    case StatusId.ID.INTELLIGENCE:
      return data.mStatusInt > data.mStatusPow
        && data.mStatusInt > data.mStatusHp
          && data.mStatusInt > data.mStatusVit
            && data.mStatusInt > data.mStatusMen
              && data.mStatusInt > data.mStatusSpd;
    case StatusId.ID.VITALITY:
      return data.mStatusVit > data.mStatusPow
        && data.mStatusVit > data.mStatusInt
          && data.mStatusVit > data.mStatusHp
            && data.mStatusVit > data.mStatusMen
              && data.mStatusVit > data.mStatusSpd;
    case StatusId.ID.MENTAL:
      return data.mStatusMen > data.mStatusPow
        && data.mStatusMen > data.mStatusInt
          && data.mStatusMen > data.mStatusVit
            && data.mStatusMen > data.mStatusHp
              && data.mStatusMen > data.mStatusSpd;
    case StatusId.ID.SPEED:
      return data.mStatusSpd > data.mStatusPow
        && data.mStatusSpd > data.mStatusInt
          && data.mStatusSpd > data.mStatusVit
            && data.mStatusSpd > data.mStatusMen
              && data.mStatusSpd > data.mStatusHp;
    }
    // 対象外
    return false;
  }

  // 属性最高か
  private static bool ElementalTopCheck(ref SaveData data, ElementalId.ID id)
  {
    switch (id)
    {
    // NORMAL is the no-element case: true only when all three element values match.
    case ElementalId.ID.NORMAL:
      return data.mElementFire == data.mElementWater
        && data.mElementFire == data.mElementEarth;
    case ElementalId.ID.FIRE:
      return data.mElementFire > data.mElementWater
        && data.mElementFire > data.mElementEarth;
    case ElementalId.ID.WATER:
      return data.mElementWater > data.mElementFire
        && data.mElementWater > data.mElementEarth;
    case ElementalId.ID.EARTH:
      return data.mElementEarth > data.mElementWater
        && data.mElementEarth > data.mElementFire;
    }
    // 対象外
    return false;
  }

  // 全ステータスチェック
  private static bool AllStatusGrCheck(ref SaveData data, int value)
  {
    // Six inclusive comparisons against the same floor; one stat below it fails the whole check.
    return data.mStatusHp >= value && data.mStatusPow >= value
      && data.mStatusVit >= value && data.mStatusSpd >= value
        && data.mStatusInt >= value && data.mStatusMen >= value;
  }
}
