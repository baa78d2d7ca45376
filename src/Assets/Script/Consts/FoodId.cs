/*
 * Gives each food type a file name, a weight and an energy conversion ratio. For red pepper, fish
 * and mushroom the ratio also depends on the eating monster's element. Unlisted IDs such as ZERO
 * fall back to "meat", weight 0 and ratio 0.
 */
using UnityEngine;

/// <summary>
/// ペータローに反映するフードタイプのID情報
/// </summary>
public class FoodId
{
	public enum ID{
		ZERO = 0,		//無し

		MEAT,			//肉
		CAKE,			//ケーキ
		PROTEIN,		//プロテイン
		REDPEPPER,		//赤ピーマン
		FISH,			//魚
		MUSH,			//キノコ

		NUM,
	};

	public static string GetFileName(ID id) {
		switch(id) {
		case ID.MEAT:		  return "meat";
		case ID.CAKE:		  return "cake";
		case ID.PROTEIN:	  return "protein";
		case ID.REDPEPPER:	  return "redpepper";
		case ID.FISH:		  return "fish";
		case ID.MUSH:		  return "mush";
		}
		return "meat";
	}

	
	/// <summary>
	/// この食べ物の重さ
	/// </summary>
	public static int GetWeightValue(ID id) {
		switch(id) {
		case ID.MEAT:		  return  10;
		case ID.CAKE:		  return  20;
		case ID.PROTEIN:	  return   2;
		case ID.REDPEPPER:	  return   8;
		case ID.FISH:		  return   8;
		case ID.MUSH:		  return   8;
		}
		return 0;
	}

	/// <summary>
	/// この食べ物のエネルギー変換比
	/// </summary>
	public static float GetEnergyValueRatio(ID id, ElementalId.ID monsterElementalId) {
		// Red pepper, fish and mushroom give 0.06 for one element (fire, water and earth
		// respectively), 0 for another (earth, fire and water), and 0.02 for the rest. For
		// example, FISH gives 0.06 for a WATER monster, 0.0 for FIRE and 0.02 for EARTH.
		switch(id) {
		case ID.MEAT:		  return  0.05f;
		case ID.CAKE:		  return  0.1f;
		case ID.PROTEIN:	  return  0.0f;
		case ID.REDPEPPER: 
			if(monsterElementalId == ElementalId.ID.FIRE) 	return  0.06f;
			if(monsterElementalId == ElementalId.ID.EARTH) 	return  0.0f;
			return  0.02f;
		case ID.FISH: 
			if(monsterElementalId == ElementalId.ID.WATER) 	return  0.06f;
			if(monsterElementalId == ElementalId.ID.FIRE) 	return  0.0f;
			return  0.02f;
		case ID.MUSH: 
			if(monsterElementalId == ElementalId.ID.EARTH) 	return  0.06f;
			if(monsterElementalId == ElementalId.ID.WATER) 	return  0.0f;
			return  0.02f;
		}
		return 0.0f;
	}

}
