/*
 * Fills the detail panel's two text columns from the current save data and points the database
 * button at the current monster, in English or Japanese depending on the language setting. Start
 * fills it once, and UpdateInfo can be called again to refresh it. Remaining life is spelled out
 * down to seconds. The happy, hunger and poo times go through CreateHourMinStr, which shows only
 * hours and minutes.
 */
using UnityEngine;
using UnityEngine.UI;

public class InfoDetailPanel : MonoBehaviour {
	public Text TEXT_LEFT;
	public Text TEXT_RIGHT;

	public OpenPDDButton	BTN_DATABASE;

	private void Start() {
		UpdateInfo();
	}

	public void UpdateInfo() {
		BTN_DATABASE.ChangeMonsterId(Global.Instance.GetMonsterParam().mMonsterId);

		var save_data = Global.Instance.GetSaveData ();
		if (Global.Instance.IsEnglish()) {
			// Each unit is added only when it is nonzero, and the remainder carries down to the
			// next unit: 90061 seconds gives "1day1h1min1s", and 3600 gives "1h". A life of 0
			// leaves strLife empty.
			int nLife = save_data.mLife;
			string strLife = string.Empty;
			if( nLife >= 86400 )
			{
				strLife += nLife / 86400 + "day";
				nLife = nLife % 86400;
			}
			if( nLife >= 3600 )
			{
				strLife += nLife / 3600 + "h";
				nLife = nLife % 3600;
			}
			if( nLife >= 60 )
			{
				strLife += nLife / 60 + "min";
				nLife = nLife % 60;
			}
			if( nLife > 0 )
			{
				strLife += nLife + "s";
			}

			TEXT_LEFT.text = "Remaining life " + strLife +
				"\r\nFire elm \t" + save_data.mElementFire +
				"\r\nWater elm\t" + save_data.mElementWater +
				"\r\nEarth elm\t" + save_data.mElementEarth +
				"\r\nAM action\t" + save_data.mAmActionNum +
				"\r\nPM action\t" + save_data.mPmActionNum + "\r\n";
			
			TEXT_RIGHT.text =
				"\r\nHappy \t" + CreateHourMinStr(save_data.mEnergyMaxTime, true) +
				"\r\nHunger\t" + CreateHourMinStr(save_data.mHungryTime, true) +
				"\r\nPoo   \t" + CreateHourMinStr(save_data.mPooTime, true) +
				"\r\nWin   \t" + save_data.mBattleWinNum +
				"\r\nLose  \t" + save_data.mBattleLoseNum + "\r\n";
		} else {
			// Same breakdown as the English branch, with Japanese unit suffixes.
			int nLife = save_data.mLife;
			string strLife = string.Empty;
			if( nLife >= 86400 )
			{
				strLife += nLife / 86400 + "日";
				nLife = nLife % 86400;
			}
			if( nLife >= 3600 )
			{
				strLife += nLife / 3600 + "時間";
				nLife = nLife % 3600;
			}
			if( nLife >= 60 )
			{
				strLife += nLife / 60 + "分";
				nLife = nLife % 60;
			}
			if( nLife > 0 )
			{
				strLife += nLife + "秒";
			}

			TEXT_LEFT.text = "進化寿命：残り" + strLife +
				"\r\n火蓄積値：" + save_data.mElementFire +
				"\r\n水蓄積値：" + save_data.mElementWater +
				"\r\n地蓄積値：" + save_data.mElementEarth +
				"\r\nＡＭ世話：" + save_data.mAmActionNum + "回" +
				"\r\nＰＭ世話：" + save_data.mPmActionNum + "回" + "\r\n";

			TEXT_RIGHT.text = "\r\n元気満タン：" + CreateHourMinStr( save_data.mEnergyMaxTime, false ) +
				"\r\n腹ペコ放置：" + CreateHourMinStr( save_data.mHungryTime, false ) +
				"\r\nウンコ放置：" + CreateHourMinStr( save_data.mPooTime, false ) +
				"\r\nバトル勝利：" + save_data.mBattleWinNum + "回" +
				"\r\nバトル敗北：" + save_data.mBattleLoseNum + "回" + "\r\n";
		}
	}

	/// <summary>
	/// Turns seconds into hours and minutes and drops the leftover seconds: 3725 gives "1h2min" and
	/// 59 gives "0min". Hours are left out when zero, but minutes always appear.
	/// </summary>
	private string CreateHourMinStr( int sec, bool eng )
	{
		int nHour = sec / 3600;
		int nMin = (sec % 3600) / 60;
		string strTime = string.Empty;
		if (nHour > 0) {
			strTime += nHour + (eng ? "h" : "時間");
		}
		strTime += nMin + (eng ? "min" : "分");
		return strTime;
	}
}
