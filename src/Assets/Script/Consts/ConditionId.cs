/*
 * Defines the identifiers for idle-time conditions and turns each one into display text in English
 * or Japanese. The ID enum lists the conditions in groups. A static dictionary, built once when
 * the class is first used, pairs every ID, NUM included, with a StringEngJpnData holding both
 * texts. GetName looks an ID up in that dictionary and picks the English or Japanese string by its
 * flag. Adding a condition therefore needs both an enum member and a dictionary entry; without the
 * entry its name comes back as "error".
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 待機時の状況のデータ
/// </summary>
public class ConditionId
{
	/// <summary>
	/// Only ZERO has an explicit value, and every later member takes the previous value plus one,
	/// so PUT_EGG is 1 and ST_TOP_HP is 2. Inserting or reordering members shifts the numbers of
	/// all members after that point, which changes what any stored or compared integer refers to.
	/// Appending just before NUM keeps the existing numbers.
	/// </summary>
	public enum ID{
		/// <summary>
		/// ZERO displays as a placeholder dash, "-" in English and a full-width dash in Japanese.
		/// </summary>
		ZERO = 0,		//なし
		PUT_EGG,		//卵設置

		/// <summary>
		/// Six members, one per status, in the same HP, power, intelligence, vitality, mental,
		/// speed order that each threshold group below repeats.
		/// </summary>
		ST_TOP_HP,		//HPが最大
		ST_TOP_POW,		//腕力が最大
		ST_TOP_INT,		//知力が最大
		ST_TOP_VIT,		//体力が最大
		ST_TOP_MEN,		//精神が最大
		ST_TOP_SPD,		//敏捷が最大

		/// <summary>
		/// Each threshold group shows as an at-least check with ≧, so ST_HP_GR_10 reads "HP≧10". HP
		/// through speed each have five steps: 3, 5, 10, 20 and 30.
		/// </summary>
		ST_HP_GR_3,		//HPが3以上
		ST_HP_GR_5,		//HPが5以上
		ST_HP_GR_10,	//HPが10以上
		ST_HP_GR_20,	//HPが20以上
		ST_HP_GR_30,	//HPが30以上

		ST_POW_GR_3,	//腕力が3以上
		ST_POW_GR_5,	//腕力が5以上
		ST_POW_GR_10,	//腕力が10以上
		ST_POW_GR_20,	//腕力が20以上
		ST_POW_GR_30,	//腕力が30以上

		ST_INT_GR_3,	//知力が3以上
		ST_INT_GR_5,	//知力が5以上
		ST_INT_GR_10,	//知力が10以上
		ST_INT_GR_20,	//知力が20以上
		ST_INT_GR_30,	//知力が30以上

		ST_VIT_GR_3,	//体力が3以上
		ST_VIT_GR_5,	//体力が5以上
		ST_VIT_GR_10,	//体力が10以上
		ST_VIT_GR_20,	//体力が20以上
		ST_VIT_GR_30,	//体力が30以上

		ST_MEN_GR_3,	//精神が3以上
		ST_MEN_GR_5,	//精神が5以上
		ST_MEN_GR_10,	//精神が10以上
		ST_MEN_GR_20,	//精神が20以上
		ST_MEN_GR_30,	//精神が30以上

		ST_SPD_GR_3,	//敏捷が3以上
		ST_SPD_GR_5,	//敏捷が5以上
		ST_SPD_GR_10,	//敏捷が10以上
		ST_SPD_GR_20,	//敏捷が20以上
		ST_SPD_GR_30,	//敏捷が30以上

		/// <summary>
		/// The all-status group stops at 20, so it has four steps instead of five.
		/// </summary>
		ST_ALL_GR_3,	//全能力が3以上
		ST_ALL_GR_5,	//全能力が5以上
		ST_ALL_GR_10,	//全能力が10以上
		ST_ALL_GR_20,	//全能力が20以上

		/// <summary>
		/// The element tops cover only fire, water and earth, not the light and dark elements that
		/// ElementalId also defines.
		/// </summary>
		ELM_TOP_FIRE,	//火属性が最大
		ELM_TOP_WATER,	//水属性が最大
		ELM_TOP_EARTH,	//地属性が最大
		/// <summary>
		/// ELM_NONE sits with the element tops but displays as every elemental value being zero.
		/// </summary>
		ELM_NONE,		//すべて0

		/// <summary>
		/// These compare AM care counts with PM care counts, shown with ＞ and ＜; no member covers
		/// equal counts.
		/// </summary>
		TZ_AM_GR,		//世話回数AMが多い
		TZ_PM_GR,		//世話回数PMが多い

		/// <summary>
		/// VS_ZERO displays as never having battled, and the other two compare the win count with
		/// the loss count.
		/// </summary>
		VS_ZERO,		//戦闘したことがない
		VS_WIN_GR,		//戦闘に勝った回数が多い
		VS_LOSE_GR,		//戦闘に負けた回数が多い

		/// <summary>
		/// Five decorations have conditions here, while DecorationId also defines HOURGLASS, which
		/// has none.
		/// </summary>
		DECO_TV,		//TV設置中に進化
		DECO_FRI,		//冷蔵庫設置中に進化
		DECO_EX,		//聖剣設置中に進化
		DECO_TL,		//TOILET設置中に進化
		DECO_ST,		//銅像設置中に進化

		/// <summary>
		/// The weight, hunger, happiness and poo groups pair an LE (≦) member with a GR (≧) member
		/// at each threshold. Weight uses grams at 50, 100 and 200, and the others use hours at 1,
		/// 3 and 5.
		/// </summary>
		WEIGHT_LE_50,	//体重50g以下
		WEIGHT_GR_50,	//体重50g以上
		WEIGHT_LE_100,	//体重100g以下
		WEIGHT_GR_100,	//体重100g以上
		WEIGHT_LE_200,	//体重200g以下
		WEIGHT_GR_200,	//体重200g以上

		HUNGER_LE_1,	//空腹1時間以下
		HUNGER_GR_1,	//空腹1時間以上
		HUNGER_LE_3,	//空腹3時間以下
		HUNGER_GR_3,	//空腹3時間以上
		HUNGER_LE_5,	//空腹5時間以下
		HUNGER_GR_5,	//空腹5時間以上

		/// <summary>
		/// HAPPY_GR_0 breaks the hour pattern: its text reads "Happy≧1min" and it has no LE
		/// partner.
		/// </summary>
		HAPPY_GR_0,		//幸福度が最大1分以上
		HAPPY_LE_1,		//幸福度が最大1時間以下
		HAPPY_GR_1,		//幸福度が最大1時間以上
		HAPPY_LE_3,		//幸福度が最大3時間以下
		HAPPY_GR_3,		//幸福度が最大3時間以上
		HAPPY_LE_5,		//幸福度が最大5時間以下
		HAPPY_GR_5,		//幸福度が最大5時間以上

		POO_LE_1,		//排泄物放置1時間以下
		POO_GR_1,		//排泄物放置1時間以上
		POO_LE_3,		//排泄物放置3時間以下
		POO_GR_3,		//排泄物放置3時間以上
		POO_LE_5,		//排泄物放置5時間以下
		POO_GR_5,		//排泄物放置5時間以上

		/// <summary>
		/// The per-element thresholds follow the four-step 3, 5, 10, 20 pattern of the all-status
		/// group, in fire, water, earth order.
		/// </summary>
		ELM_FIRE_GR_3,	//火属性3以上
		ELM_FIRE_GR_5,	//火属性5以上
		ELM_FIRE_GR_10,	//火属性10以上
		ELM_FIRE_GR_20,	//火属性20以上

		ELM_WATER_GR_3,	//水属性3以上
		ELM_WATER_GR_5,	//水属性5以上
		ELM_WATER_GR_10,//水属性10以上
		ELM_WATER_GR_20,//水属性20以上

		ELM_EARTH_GR_3,	//地属性3以上
		ELM_EARTH_GR_5,	//地属性5以上
		ELM_EARTH_GR_10,//地属性10以上
		ELM_EARTH_GR_20,//地属性20以上

		/// <summary>
		/// Because values run from 0 without gaps, NUM equals the number of members above it. Its
		/// dictionary entry holds empty strings, so GetName returns an empty string for it, not
		/// "error".
		/// </summary>
		NUM,			//総数
	};


	//IDから名前を取得
	private static readonly Dictionary<ConditionId.ID, StringEngJpnData> NAME_MAP = new Dictionary<ConditionId.ID, StringEngJpnData>
	{
		{ ID.ZERO, new StringEngJpnData("-", "－") },
		{ ID.PUT_EGG, new StringEngJpnData("Put egg", "タマゴを配置") },
		{ ID.ST_TOP_HP, new StringEngJpnData("HP is top", "ＨＰの値が最も高い") },
		{ ID.ST_TOP_POW, new StringEngJpnData("Power is top", "腕力の値が最も高い") },
		{ ID.ST_TOP_INT, new StringEngJpnData("Intelligence is top", "知力の値が最も高い") },
		{ ID.ST_TOP_VIT, new StringEngJpnData("Vitality is top", "体力の値が最も高い") },
		{ ID.ST_TOP_MEN, new StringEngJpnData("Mental is top", "精神の値が最も高い") },
		{ ID.ST_TOP_SPD, new StringEngJpnData("Speed is top", "敏捷の値が最も高い") },
		{ ID.ST_HP_GR_3, new StringEngJpnData("HP≧3", "ＨＰの値が3以上") },
		{ ID.ST_HP_GR_5, new StringEngJpnData("HP≧5", "ＨＰの値が5以上") },
		{ ID.ST_HP_GR_10, new StringEngJpnData("HP≧10", "ＨＰの値が10以上") },
		{ ID.ST_HP_GR_20, new StringEngJpnData("HP≧20", "ＨＰの値が20以上") },
		{ ID.ST_HP_GR_30, new StringEngJpnData("HP≧30", "ＨＰの値が30以上") },
		{ ID.ST_POW_GR_3, new StringEngJpnData("Power≧3", "腕力の値が3以上") },
		{ ID.ST_POW_GR_5, new StringEngJpnData("Power≧5", "腕力の値が5以上") },
		{ ID.ST_POW_GR_10, new StringEngJpnData("Power≧10", "腕力の値が10以上") },
		{ ID.ST_POW_GR_20, new StringEngJpnData("Power≧20", "腕力の値が20以上") },
		{ ID.ST_POW_GR_30, new StringEngJpnData("Power≧30", "腕力の値が30以上") },
		{ ID.ST_INT_GR_3, new StringEngJpnData("Intelligence≧3", "知力の値が3以上") },
		{ ID.ST_INT_GR_5, new StringEngJpnData("Intelligence≧5", "知力の値が5以上") },
		{ ID.ST_INT_GR_10, new StringEngJpnData("Intelligence≧10", "知力の値が10以上") },
		{ ID.ST_INT_GR_20, new StringEngJpnData("Intelligence≧20", "知力の値が20以上") },
		{ ID.ST_INT_GR_30, new StringEngJpnData("Intelligence≧30", "知力の値が30以上") },
		{ ID.ST_VIT_GR_3, new StringEngJpnData("Vitality≧3", "体力の値が3以上") },
		{ ID.ST_VIT_GR_5, new StringEngJpnData("Vitality≧5", "体力の値が5以上") },
		{ ID.ST_VIT_GR_10, new StringEngJpnData("Vitality≧10", "体力の値が10以上") },
		{ ID.ST_VIT_GR_20, new StringEngJpnData("Vitality≧20", "体力の値が20以上") },
		{ ID.ST_VIT_GR_30, new StringEngJpnData("Vitality≧30", "体力の値が30以上") },
		{ ID.ST_MEN_GR_3, new StringEngJpnData("Mental≧3", "精神の値が3以上") },
		{ ID.ST_MEN_GR_5, new StringEngJpnData("Mental≧5", "精神の値が5以上") },
		{ ID.ST_MEN_GR_10, new StringEngJpnData("Mental≧10", "精神の値が10以上") },
		{ ID.ST_MEN_GR_20, new StringEngJpnData("Mental≧20", "精神の値が20以上") },
		{ ID.ST_MEN_GR_30, new StringEngJpnData("Mental≧30", "精神の値が30以上") },
		{ ID.ST_SPD_GR_3, new StringEngJpnData("Speed≧3", "敏捷の値が3以上") },
		{ ID.ST_SPD_GR_5, new StringEngJpnData("Speed≧5", "敏捷の値が5以上") },
		{ ID.ST_SPD_GR_10, new StringEngJpnData("Speed≧10", "敏捷の値が10以上") },
		{ ID.ST_SPD_GR_20, new StringEngJpnData("Speed≧20", "敏捷の値が20以上") },
		{ ID.ST_SPD_GR_30, new StringEngJpnData("Speed≧30", "敏捷の値が30以上") },
		{ ID.ST_ALL_GR_3, new StringEngJpnData("All status≧3", "全能力値が3以上") },
		{ ID.ST_ALL_GR_5, new StringEngJpnData("All status≧5", "全能力値が5以上") },
		{ ID.ST_ALL_GR_10, new StringEngJpnData("All status≧10", "全能力値が10以上") },
		{ ID.ST_ALL_GR_20, new StringEngJpnData("All status≧20", "全能力値が20以上") },
		{ ID.ELM_TOP_FIRE, new StringEngJpnData("Fire elm is top", "火蓄積値が最も高い") },
		{ ID.ELM_TOP_WATER, new StringEngJpnData("Water elm is top", "水蓄積値が最も高い") },
		{ ID.ELM_TOP_EARTH, new StringEngJpnData("Earth elm is top", "地蓄積値が最も高い") },
		{ ID.ELM_NONE, new StringEngJpnData("All elemental zero", "全属性蓄積値が0") },
		{ ID.TZ_AM_GR, new StringEngJpnData("AM act＞PM act", "ＡＭ世話回数が多い") },
		{ ID.TZ_PM_GR, new StringEngJpnData("AM act＜PM act", "ＰＭ世話回数が多い") },
		{ ID.VS_ZERO, new StringEngJpnData("Battle num＝0", "戦闘をしたことがない") },
		{ ID.VS_WIN_GR, new StringEngJpnData("Win＞Lose", "戦闘勝利回数が多い") },
		{ ID.VS_LOSE_GR, new StringEngJpnData("Win＜Lose", "戦闘敗北回数が多い") },
		{ ID.DECO_TV, new StringEngJpnData("Put tv", "TV設置中に進化") },
		{ ID.DECO_FRI, new StringEngJpnData("Put refrigerator", "冷蔵庫設置中に進化") },
		{ ID.DECO_EX, new StringEngJpnData("Put excalibur", "聖剣設置中に進化") },
		{ ID.DECO_TL, new StringEngJpnData("Put toilet", "トイレ設置中に進化") },
		{ ID.DECO_ST, new StringEngJpnData("Put lucifer statue", "魔王像設置中に進化") },
		{ ID.WEIGHT_LE_50, new StringEngJpnData("Weight≦50g", "体重が50g以下") },
		{ ID.WEIGHT_GR_50, new StringEngJpnData("Weight≧50g", "体重が50g以上") },
		{ ID.WEIGHT_LE_100, new StringEngJpnData("Weight≦100g", "体重が100g以下") },
		{ ID.WEIGHT_GR_100, new StringEngJpnData("Weight≧100g", "体重が100g以上") },
		{ ID.WEIGHT_LE_200, new StringEngJpnData("Weight≦200g", "体重が200g以下") },
		{ ID.WEIGHT_GR_200, new StringEngJpnData("Weight≧200g", "体重が200g以上") },
		{ ID.HUNGER_LE_1, new StringEngJpnData("Hunger≦1hour", "腹ペコ放置1時間以下") },
		{ ID.HUNGER_GR_1, new StringEngJpnData("Hunger≧1hour", "腹ペコ放置1時間以上") },
		{ ID.HUNGER_LE_3, new StringEngJpnData("Hunger≦3hour", "腹ペコ放置3時間以下") },
		{ ID.HUNGER_GR_3, new StringEngJpnData("Hunger≧3hour", "腹ペコ放置3時間以上") },
		{ ID.HUNGER_LE_5, new StringEngJpnData("Hunger≦5hour", "腹ペコ放置5時間以下") },
		{ ID.HUNGER_GR_5, new StringEngJpnData("Hunger≧5hour", "腹ペコ放置5時間以上") },
		{ ID.HAPPY_GR_0, new StringEngJpnData("Happy≧1min", "元気満タン1分以上") },
		{ ID.HAPPY_LE_1, new StringEngJpnData("Happy≦1hour", "元気満タン1時間以下") },
		{ ID.HAPPY_GR_1, new StringEngJpnData("Happy≧1hour", "元気満タン1時間以上") },
		{ ID.HAPPY_LE_3, new StringEngJpnData("Happy≦3hour", "元気満タン3時間以下") },
		{ ID.HAPPY_GR_3, new StringEngJpnData("Happy≧3hour", "元気満タン3時間以上") },
		{ ID.HAPPY_LE_5, new StringEngJpnData("Happy≦5hour", "元気満タン5時間以下") },
		{ ID.HAPPY_GR_5, new StringEngJpnData("Happy≧5hour", "元気満タン5時間以上") },
		{ ID.POO_LE_1, new StringEngJpnData("Poo≦1hour", "ウンコ放置1時間以下") },
		{ ID.POO_GR_1, new StringEngJpnData("Poo≧1hour", "ウンコ放置1時間以上") },
		{ ID.POO_LE_3, new StringEngJpnData("Poo≦3hour", "ウンコ放置3時間以下") },
		{ ID.POO_GR_3, new StringEngJpnData("Poo≧3hour", "ウンコ放置3時間以上") },
		{ ID.POO_LE_5, new StringEngJpnData("Poo≦5hour", "ウンコ放置5時間以下") },
		{ ID.POO_GR_5, new StringEngJpnData("Poo≧5hour", "ウンコ放置5時間以上") },
		{ ID.ELM_FIRE_GR_3, new StringEngJpnData("Fire elm≧3", "火蓄積値が3以上") },
		{ ID.ELM_FIRE_GR_5, new StringEngJpnData("Fire elm≧5", "火蓄積値が5以上") },
		{ ID.ELM_FIRE_GR_10, new StringEngJpnData("Fire elm≧10", "火蓄積値が10以上") },
		{ ID.ELM_FIRE_GR_20, new StringEngJpnData("Fire elm≧20", "火蓄積値が20以上") },
		{ ID.ELM_WATER_GR_3, new StringEngJpnData("Water elm≧3", "水蓄積値が3以上") },
		{ ID.ELM_WATER_GR_5, new StringEngJpnData("Water elm≧5", "水蓄積値が5以上") },
		{ ID.ELM_WATER_GR_10, new StringEngJpnData("Water elm≧10", "水蓄積値が10以上") },
		{ ID.ELM_WATER_GR_20, new StringEngJpnData("Water elm≧20", "水蓄積値が20以上") },
		{ ID.ELM_EARTH_GR_3, new StringEngJpnData("Earth elm≧3", "地蓄積値が3以上") },
		{ ID.ELM_EARTH_GR_5, new StringEngJpnData("Earth elm≧5", "地蓄積値が5以上") },
		{ ID.ELM_EARTH_GR_10, new StringEngJpnData("Earth elm≧10", "地蓄積値が10以上") },
		{ ID.ELM_EARTH_GR_20, new StringEngJpnData("Earth elm≧20", "地蓄積値が20以上") },
		{ ID.NUM, new StringEngJpnData(string.Empty, string.Empty) } 
	};
	
	/// <summary>
	/// Returns the English text when eng is true and the Japanese text otherwise; for example,
	/// GetName(ID.ST_HP_GR_10, false) returns "ＨＰの値が10以上".
	/// </summary>
	public static string GetName(ID id, bool eng) {
		// Every named member has an entry, so the "error" path is reached only by an ID cast from
		// an integer outside the declared members.
		if(NAME_MAP.ContainsKey(id) == true) {
			return eng == true ? NAME_MAP[id].mStringEng : NAME_MAP[id].mStringJpn;
		}
		
		return "error";
	}
}
