using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

// バトル画面上部のステータス表示
public class BattleHeader : MonoBehaviour {
	// メーターの並び（HP、腕力、知力、体力、精神、敏捷）
	private static readonly StatusId.ID[] METER_STATUS = {
		StatusId.ID.HP, StatusId.ID.POWER, StatusId.ID.INTELLIGENCE,
		StatusId.ID.VITALITY, StatusId.ID.MENTAL, StatusId.ID.SPEED,
	};

	public Text					TEXT_MONSTER_NAME, TEXT_ENEMY_NAME;
	public List<StatusMeter>	METER_LIST_MONSTER, METER_LIST_ENEMY;

	// 目標値をセット（メーターは0から伸びる）
	public void SetTargetStatusData(MonsterSimpleData monster, MonsterSimpleData enemy) {
		bool eng = Global.Instance.IsEnglish();
		TEXT_MONSTER_NAME.text	= "Lv" + monster.CalcLevel() + " " + MonsterId.GetName(monster.GetParam().mMonsterId, eng);
		TEXT_ENEMY_NAME.text	= "Lv" + enemy.CalcLevel() + " " + MonsterId.GetName(enemy.GetParam().mMonsterId, eng);
		for (int i = 0; i < METER_STATUS.Length; i++) {
			// Integer division drops the last digit, so a value of 257 fills the meter to 25.
			METER_LIST_MONSTER[i].SetTargetValue(monster.GetStatusValue(METER_STATUS[i]) / 10);
			METER_LIST_ENEMY[i].SetTargetValue(enemy.GetStatusValue(METER_STATUS[i]) / 10);
		}
	}

	// メーターを伸ばす、全部伸びきったらtrue
	public bool UpdateStatusData() {
		bool result = true;
		for (int i = 0; i < METER_STATUS.Length; i++) {
			// &= does not short-circuit the way && would, so every meter advances each frame even
			// after one reports unfinished.
			result &= METER_LIST_MONSTER[i].UpdateCurrentValue();
			result &= METER_LIST_ENEMY[i].UpdateCurrentValue();
		}
		return result;
	}
}
