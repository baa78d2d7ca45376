using UnityEngine;

/// <summary>
/// Define Decoration idle condition
/// </summary>
public class DecorationId
{
	/// <summary>
	/// HOURGLASS has no matching DECO_ member in ConditionId.
	/// </summary>
	public enum ID{
		ZERO = 0,		//無し
		TV,				//テレビ
		FRIDGE,			//冷蔵庫
		TOILET,			//トイレ
		EXCALIBUR,		//聖剣
		STATUE,			//魔王像
		HOURGLASS,		//砂時計
		NUM,
	};
}
