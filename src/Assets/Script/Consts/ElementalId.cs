/*
 * Names the six elements in English or Japanese and decides element matchups. Any value outside
 * the six named elements, NUM included, gets an empty name.
 */
using UnityEngine;

public class ElementalId
{
	public enum ID{
		NORMAL = 0,
		FIRE,	
		WATER,	
		EARTH,	
		LIGHT,
		DARK,
		NUM
	}

	public static string GetName(ID id, bool eng) {
		switch(id) {
		case ID.NORMAL: return eng == true ? "Normal"	: "無";
		case ID.FIRE:	return eng == true ? "Fire"		: "火";
		case ID.WATER:	return eng == true ? "Water"	: "水";
		case ID.EARTH:	return eng == true ? "Earth"	: "地";
		case ID.LIGHT:	return eng == true ? "Light"	: "光";
		case ID.DARK:	return eng == true ? "Dark"		: "闇";
		}
		return string.Empty;
	}

	/// <summary>
	/// True only for fire against earth, water against fire, earth against water, dark against
	/// light and light against dark; a NORMAL attacker always gives false.
	/// </summary>
	public static bool IsWeak(ID attackerId, ID damagerId) {
		switch(attackerId) {
		case ElementalId.ID.FIRE : 		return damagerId == ID.EARTH;
		case ElementalId.ID.WATER: 		return damagerId == ID.FIRE;
		case ElementalId.ID.EARTH: 		return damagerId == ID.WATER;
		case ElementalId.ID.DARK: 		return damagerId == ID.LIGHT;
		case ElementalId.ID.LIGHT: 		return damagerId == ID.DARK;
		}
		return false;
	}

}
