using UnityEngine;

/// <summary>
/// Prefabのエフェクト用データ
/// </summary>
public class EffectId
{
	/// <summary>
	/// Add new effects before NUM so it stays the member count.
	/// </summary>
	public enum ID{
		ZERO = 0,		//無し
		BLOW,			//打撃
		SLASH,			//剣撃
		FIRE,			//ファイア  
		WATER,			//ウォーター
		LEAF,			//リーフ
		DARKBALL,		//ダークボール
		FLASH,			//フラッシュ
		
		NUM,
	};
}
