/*
 * Names the growth stages from egg to ultra in English or Japanese. The enum's implicit values run
 * from 0 to 6 in declared order, and NUM or any unlisted value yields an empty string.
 */
using UnityEngine;

/// <summary>
/// 成長度合のIDデータ
/// </summary>
public class GenerationId
{
	public enum ID {
		ZERO = 0,		//0:未着込み
		EGG,			//1:卵期
		BABY,			//2:幼児期
		CHILD,			//3:児童期
		ADULT,			//4:青年期
		ULTRA,			//5:完全体
		NUM,			//総数
	};

    public static string GetName(ID id, bool eng) {
        switch(id) {
		case ID.ZERO:	return eng == true ? "-"		: "－";
		case ID.EGG:	return eng == true ? "Egg"		: "卵期";
		case ID.BABY:	return eng == true ? "Baby"		: "幼児期";
		case ID.CHILD:	return eng == true ? "Child"	: "児童期";
		case ID.ADULT:	return eng == true ? "Adult"	: "青年期";
		case ID.ULTRA:	return eng == true ? "Ultra"	: "完全体";
        }
        return string.Empty;
    }

}
