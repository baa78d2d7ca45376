/// <summary>
/// Names every sound the game can play and maps each one to a path for Resources.Load, which finds
/// assets under a Resources folder by a path without its file extension. The enum lists effect ids
/// first, then music ids, then NUM. AudioManager keys its caches by these ids and loads each clip
/// through GetResourcePath the first time that id is used.
/// </summary>
public class SoundId
{
	public enum ID
	{
		/// <summary>
		/// Has no path; AudioManager.PlayOneShotSe returns early for it.
		/// </summary>
		SE_ZERO,
		SE_BUTTON,			//ボタンオンにした時のSE
		SE_CANCEL,			//購入キャンセル
		SE_NG,				//チュートリアルNGボタン
		SE_EVOLUTION,		//進化
		SE_MENU,			//メニュー開く
		SE_ESCAPE,			//リストから実行
		SE_CAMERA,			//デバッグ/カメラモード
		SE_EAT,				//タマゴ食べる
		SE_ENCOUNT,			//エンカウント
		SE_FLOW_SHIT,		//洗浄でウンコ流す
		SE_LETS_SHIT,		//肥料
		SE_BOUND_BALL,		//跳ねるボール
		SE_PAPER,			//紙
		SE_KARI,
		SE_GAIN,			//アイテムゲット
		SE_MEDITATION, //瞑想
		SE_DASH,
		SE_MONSTER_VOICE,	//モンスター鳴き声
		SE_POPUP_OPEN,		//ポップアップ表示
		SE_DEATH,			//死亡
		SE_BLOW,			//タマゴを生む
		SE_JINGLE_WIN,		//リザルト勝利
		SE_JINGLE_LOSE,		//リザルト敗北
		SE_BATTLE_START,	//バトル開始
		SE_SLASH,			//斬る
		SE_FIRE,			//火属性
		SE_WATER,			//水属性
		SE_LEAF,			//草属性
		SE_DARKBALL,		//暗黒玉
		SE_FLASH,			//氷魔法、フラッシュ
		SE_START_GAME,		//ゲームスタート時のSE（決定ボタンのSE）
		SE_ONE_POINT,		//一ポイント
		/// <summary>
		/// Music ids from here on; AudioManager.PlayBgm sets them to loop before it plays them.
		/// </summary>
		BGM_TITLE,
		BGM_BREEDING,
		BGM_BATTLE,
		/// <summary>
		/// Last member, so its value equals the number of ids before it; AudioManager also uses it
		/// to mean no track.
		/// </summary>
		NUM
	};

	/// <summary>
	/// Each case returns a fixed path. For example, SE_BUTTON gives Sounds/pp_cancel2, which AddSe
	/// passes straight to Resources.Load.
	/// </summary>
	static public string GetResourcePath(ID id)
	{
		switch(id)
		{
		case ID.SE_BUTTON:			return "Sounds/pp_cancel2";
		case ID.SE_CANCEL:			return "Sounds/se_maoudamashii_system43";
		case ID.SE_NG:				return "Sounds/se_maoudamashii_system32";
		case ID.SE_EVOLUTION:		return "Sounds/se_maoudamashii_se_drink02";
		case ID.SE_MENU:			return "Sounds/se_maoudamashii_system48";
		case ID.SE_ESCAPE:			return "Sounds/se_maoudamashii_se_escape";
		case ID.SE_CAMERA:			return "Sounds/se_maoudamashii_system24";
		case ID.SE_EAT:				return "Sounds/se_maoudamashii_battle17";
		case ID.SE_ENCOUNT:			return "Sounds/pp_move_warp3";
		case ID.SE_FLOW_SHIT:		return "Sounds/se_maoudamashii_retro28";
		case ID.SE_LETS_SHIT:		return "Sounds/se_maoudamashii_retro04";
		case ID.SE_BOUND_BALL:		return "Sounds/pp_monster_puyon";
		case ID.SE_PAPER:			return "Sounds/se_maoudamashii_se_paper01";
		case ID.SE_KARI:			return "Sounds/se_maoudamashii_se_sound04";
		case ID.SE_GAIN:			return "Sounds/se_maoudamashii_system16";
		case ID.SE_MEDITATION:		return "Sounds/se_maoudamashii_magical27";
		case ID.SE_DASH: 			return "Sounds/pp_other_air_cut";
		case ID.SE_MONSTER_VOICE:	return "Sounds/pp_voice_small";
		case ID.SE_POPUP_OPEN:		return "Sounds/se_maoudamashii_retro03";
		case ID.SE_DEATH:			return "Sounds/se_maoudamashii_retro12";
		case ID.SE_BLOW:			return "Sounds/pp_hit_normal5";
		case ID.SE_JINGLE_WIN:		return "Sounds/ME046-151031-get05-wav";
		case ID.SE_JINGLE_LOSE:		return "Sounds/se_maoudamashii_onepoint06";
		case ID.SE_BATTLE_START:	return "Sounds/pp_battle_enemy_destroy";
		case ID.SE_SLASH:			return "Sounds/pp_hit_normal2";
		case ID.SE_FIRE:			return "Sounds/pp_fire_fireball";
		case ID.SE_WATER:			return "Sounds/pp_water_splash";
		case ID.SE_LEAF:			return "Sounds/pp_other_absorption2";
		case ID.SE_DARKBALL:		return "Sounds/pp_poison2";
		case ID.SE_FLASH:			return "Sounds/pp_ice_ice";
		case ID.SE_START_GAME:		return "Sounds/pp_decide_bigdecide2";
		case ID.SE_ONE_POINT:		return "Sounds/se_maoudamashii_onepoint28";
		case ID.BGM_TITLE:			return	"Sounds/BGM047-070911-burgershop-mp3";
		case ID.BGM_BREEDING:		return "Sounds/1444";
		case ID.BGM_BATTLE:			return	"Sounds/game_maoudamashii_1_battle37";
		}
		// Reached for SE_ZERO and NUM, which have no case, and for any integer cast to ID that
		// lies outside the enum.
		return	string.Empty;
	}
}
