/// <summary>
/// Holds the game's interface text, keyed by id, in English and Japanese. GetStr picks the language
/// from its flag on every call, so callers switch language simply by passing a different bool.
/// ZERO, NUM and any value without a case come back as an empty string.
/// </summary>
public class StringId{
	/// <summary>
	/// Ids are grouped by prefix: food, field, training, decoration and status abbreviations,
	/// followed by menu and ad labels. NUM closes the list.
	/// </summary>
	public enum ID
	{
		/// <summary>
		/// Set to zero explicitly, so the later members count up from 0 and NUM equals the number
		/// of ids before it.
		/// </summary>
		ZERO=0,
		BAR,
		FOOD_INFO_MEAT,
		FOOD_INFO_CAKE,
		FOOD_INFO_PROTEIN,
		FOOD_INFO_RED_PEPPER,
		FOOD_INFO_FISH,
		FOOD_INFO_MUSHROOM,
		FIELD_INFO_PLAIN,
		FIELD_INFO_TOWER,
		FIELD_INFO_CAVE,
		FIELD_INFO_VOLCANO,
		FIELD_INFO_COAST,
		FIELD_INFO_FOREST,
		TRAININGJ_INFO_HP,
		TRAININGJ_INFO_POW,
		TRAININGJ_INFO_INT,
		TRAININGJ_INFO_VIT,
		TRAININGJ_INFO_MEN,
		TRAININGJ_INFO_SPD,
		DECO_INFO_TV,
		DECO_INFO_FRIDGE,
		DECO_INFO_HOURGLASS,
		DECO_INFO_TOILET,
		DECO_INFO_EXCALIBUR,
		DECO_INFO_STATUE,
		/// <summary>
		/// The status abbreviations follow the same HP to SPD order as StatusId.ID.
		/// </summary>
		STATUS_SHORT_HP,
		STATUS_SHORT_POW,
		STATUS_SHORT_INT,	
		STATUS_SHORT_VIT,
		STATUS_SHORT_MEN,
		STATUS_SHORT_SPD,
		DATABASE,
		GRAVEYARD,
		SUMMON,
		RELEASE,
		BACK_TO_TITLE,
		OPTION,
		CLOSE,
		BACK,
		YES,
		NO,
		PREV,
		NEXT,
		VERSION_CODE_STR,
		MOVIE_AD_TIME_SKIP,
		VIEW_AD,
		GROWTH_RATE,
		NUM
	}
	
	/// <summary>
	/// Returns the English text when eng is true and the Japanese text otherwise. For example,
	/// GetStr(ID.YES, true) gives Yes and GetStr(ID.YES, false) gives はい.
	/// </summary>
	static public string GetStr(ID id, bool eng){			
		switch( id ){
			// The English text uses an ASCII hyphen and the Japanese text a full-width one.
			case ID.BAR:				return eng ? "-" : "－";

			case ID.FOOD_INFO_MEAT:		return eng ? "Meat" : "お肉";
			case ID.FOOD_INFO_CAKE:		return eng ? "Cake" : "ケーキ";
			case ID.FOOD_INFO_PROTEIN:	return eng ? "Supplement" : "ダイエットサプリ";
			case ID.FOOD_INFO_RED_PEPPER:	return eng ? "Redpepper (Fire)" : "唐辛子（火）";
			case ID.FOOD_INFO_FISH:		return eng ? "Fish (Water)" : "サカナ（水）";
			case ID.FOOD_INFO_MUSHROOM:	return eng ? "Mushroom (Earth)" : "キノコ（地）";
		
			case ID.FIELD_INFO_PLAIN:	return eng ? "Plain" : "平原";
			case ID.FIELD_INFO_TOWER:	return eng ? "Tower" : "塔";	
			case ID.FIELD_INFO_CAVE:	return eng ? "Cave" : "洞窟";
			case ID.FIELD_INFO_VOLCANO:	return eng ? "Volcano" : "火山";
			case ID.FIELD_INFO_COAST:	return eng ? "Coast" : "海岸";
			case ID.FIELD_INFO_FOREST:	return eng ? "Forest" : "森林";
		
			case ID.TRAININGJ_INFO_HP:	return eng ? "HP up" : "ＨＰ強化";
			case ID.TRAININGJ_INFO_POW:	return eng ? "Power up" : "腕力強化";
			case ID.TRAININGJ_INFO_INT:	return eng ? "Intelligence up" : "知力強化";
		    case ID.TRAININGJ_INFO_VIT:	return eng ? "Vitality up" : "体力強化";
		    case ID.TRAININGJ_INFO_MEN:	return eng ? "Mental up" : "精神強化";
			case ID.TRAININGJ_INFO_SPD:	return eng ? "Speed up" : "敏捷強化";
			
			case ID.DECO_INFO_TV:		return eng ? "Energy charge up" : "元気回復速度UP";
			case ID.DECO_INFO_FRIDGE:	return eng ? "Auto feeding" : "自動エサやり";
			case ID.DECO_INFO_HOURGLASS:return eng ? "Growth stop" : "成長停止";
			case ID.DECO_INFO_TOILET:	return eng ? "Auto cleaning" : "自動ウンコ処理";
			case ID.DECO_INFO_EXCALIBUR:return eng ? "Life shortening" : "寿命短縮・成長促進";
			case ID.DECO_INFO_STATUE:	return eng ? "Encounter rate up" : "魔物出現率UP";
		
			case ID.STATUS_SHORT_HP:	return eng ? "HP" : "ＨＰ";
			case ID.STATUS_SHORT_POW:	return eng ? "Pow" : "腕力";
			case ID.STATUS_SHORT_INT:	return eng ? "Int" : "知力";
		    case ID.STATUS_SHORT_VIT:	return eng ? "Vit" : "体力";
		    case ID.STATUS_SHORT_MEN:	return eng ? "Men" : "精神";
			case ID.STATUS_SHORT_SPD:	return eng ? "Spd" : "敏捷";
			
			case ID.DATABASE:			return eng ? "Database" : "図鑑";
			case ID.GRAVEYARD:			return eng ? "Graveyard" : "お墓";
			case ID.SUMMON:				return eng ? "Summon" : "召喚";
			case ID.RELEASE:			return eng ? "Release" : "逃がす";
			case ID.BACK_TO_TITLE:		return eng ? "Back to title" : "タイトルに戻る";
			case ID.OPTION:				return eng ? "Option" : "設定";
			case ID.CLOSE:				return eng ? "Close" : "閉じる";
			case ID.BACK:				return eng ? "Back" : "戻る";
			case ID.YES:				return eng ? "Yes" : "はい";
			case ID.NO:					return eng ? "No" : "いいえ";
			case ID.PREV:				return eng ? "Prev" : "前へ";
			case ID.NEXT:				return eng ? "Next" : "次へ";
			// Ignores eng and returns the same text in both languages.
			case ID.VERSION_CODE_STR:	return "Voxel Monster (Ver1.0.5)";
			case ID.MOVIE_AD_TIME_SKIP:	return eng ? "View ad → Time skip" : "動画広告を見て時間を早送り";
			case ID.VIEW_AD:			return eng ? "View ad" : "動画を見る";
			case ID.GROWTH_RATE:		return eng ? "Growth" : "成長率";
		}
		
		// Reached for ZERO and NUM, which have no case, and for any integer cast to ID that lies
		// outside the enum.
		return	string.Empty;
	}
}
