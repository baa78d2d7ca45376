/*
 * Routes game events to a pool of MessageBar objects. The public Print methods turn their
 * arguments into a message id plus one int value, sometimes packing several numbers into it.
 * PrintMessage picks a bar, and PrintMessageForTarget unpacks the value, formats the localized
 * string and sets the icon. UpdateMessage must be called every frame so that active bars animate
 * and free themselves.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class MessageInfo : MonoBehaviour {

	private const int	MESSAGE_ARRAY_SIZE = 5;
	private const float READ_INTERVAL = 0.5f;

	public List<MessageBar>	BAR_LIST;

	public Sprite SPRITE_STOMACH;
	public Sprite SPRITE_ENERGY;
	public Sprite SPRITE_EVOLUTION;
	public Sprite SPRITE_TRAINING;
	public Sprite SPRITE_ENEMY;
	public Sprite SPRITE_BOOK;
	public Sprite SPRITE_FOOD;

	private void Start() {
	}


	public void UpdateMessage(float deltaTime) {
		foreach (var bar in BAR_LIST) {
			// Inactive bars are free slots and are skipped here; each bar deactivates itself once
			// its exit slide finishes.
			if ( !bar.gameObject.activeInHierarchy) {
				continue;
			}
			bar.UpdateBar(deltaTime);
		}
	}

	public void PrintSimpleMessage(MessageId.ID id, bool force) {
		PrintMessage(id, 0, force);
	}

	public void PrintValueMessage(MessageId.ID id, int value, bool force) {
		PrintMessage(id, value, force);
	}

	public void PrintTrainingMessage(StatusId.ID id, int value, bool force) {
		// Status ids without a case stay EMPTY, and then nothing is shown.
		var mesid = MessageId.ID.EMPTY;
		switch (id) {
		case StatusId.ID.HP: mesid = MessageId.ID.GROWUP_HP_VI; break;
		case StatusId.ID.POWER: mesid = MessageId.ID.GROWUP_POW_VI; break;
		case StatusId.ID.INTELLIGENCE: mesid = MessageId.ID.GROWUP_INT_VI; break;
		case StatusId.ID.VITALITY: mesid = MessageId.ID.GROWUP_VIT_VI; break;
		case StatusId.ID.MENTAL: mesid = MessageId.ID.GROWUP_MEN_VI; break;
		case StatusId.ID.SPEED: mesid = MessageId.ID.GROWUP_SPD_VI; break;
		}
		if (mesid != MessageId.ID.EMPTY) {
			PrintMessage (mesid, value, force);
		}
	}

	public void PrintFoodInfo(FoodId.ID foodId, ElementalId.ID mnsElmId, bool force) {
		// 1xxyy : +10000
		int value = 10000 + ((int)foodId * 100) + (int)mnsElmId;
		// The value packs the food id into the hundreds and the element id into the ones: food 3
		// with element 2 gives 10302. The decode in PrintMessageForTarget recovers both ids only
		// while each is below 100.
		PrintMessage(MessageId.ID.FOOD_INFO, value, force);
	}

	public void PrintEvolutionMessage(MonsterId.ID id, bool force) {
		PrintMessage(MessageId.ID.EVOLUTION_VS, (int)id, force);
	}

	public void PrintEncountMessage(MonsterId.ID id, int level, bool force) {
		// xxxzzz
		// x : Level
		// z : MonsterId
		int value = level * 1000 + (int)id;
		// Level 5 against monster 12 packs to 5012. The decode splits at 1000, so the monster id
		// must stay below 1000.
		PrintMessage(MessageId.ID.ENCOUNT_ENEMY_VIVS, value, force);
	}

	public void PrintGetNewDatabaseMessage(MonsterId.ID id, bool all, bool force) {
		if (all) {
			PrintMessage(MessageId.ID.GET_NEW_DB_BREED_VS, (int)id, force);
		} else {
			PrintMessage(MessageId.ID.GET_NEW_DB_KILL_VS, (int)id, force);
		}
	}

	/*
	 * メッセージを設定する
	 * @param	force	:	配置優先度付き
	 */
	private bool PrintMessage( MessageId.ID id, int value, bool force ) {
		// The first free bar in list order takes the message. When no bar is free, a non-forced
		// message is dropped and false is returned.
		foreach (var bar in BAR_LIST) {
			if( bar.gameObject.activeInHierarchy ) {
				continue;
			}
			PrintMessageForTarget( bar, id, value );
			return true;
		}
		if (force) {
			MessageBar target = null;
			var min_time = 99999f;
			// A forced message replaces the bar with the least remaining print time, and the
			// strict comparison keeps the earlier bar on a tie. An empty list leaves target null,
			// so false is returned.
			foreach(var bar in BAR_LIST) {
				if( min_time > bar.GetPrintTime() ) {
					min_time = bar.GetPrintTime();
					target = bar;
				}
			}
			if (target) {
				PrintMessageForTarget (target, id, value);
				return true;
			}
		}
		return false;
	}

	private void PrintMessageForTarget( MessageBar target, MessageId.ID id, int value ) {
		var eng = Global.Instance.IsEnglish ();
		// format is the localized template for id; the cases below choose the icon and the
		// arguments passed to string.Format.
		var format = MessageId.GetStringFormat (id, eng);
		switch (id) {
		case MessageId.ID.FULL_STOMACH:
			target.ChangeIcon (SPRITE_STOMACH);
			target.PrintMessage (format);
			break;
		case MessageId.ID.LACK_OF_ENERGY_VI:
			target.ChangeIcon (SPRITE_ENERGY);
			target.PrintMessage (string.Format (format, value));
			break;
		case MessageId.ID.EVOLUTION_VS:
			target.ChangeIcon (SPRITE_EVOLUTION);
			target.PrintMessage (string.Format (format, MonsterId.GetName ((MonsterId.ID)value, eng)));
			break;
		case MessageId.ID.ENCOUNT_ENEMY_VIVS:
			target.ChangeIcon (SPRITE_ENEMY);
			target.PrintMessage (string.Format(format, value/1000, MonsterId.GetName((MonsterId.ID)(value%1000), eng)));
			break;
		case MessageId.ID.GET_NEW_DB_KILL_VS:
		case MessageId.ID.GET_NEW_DB_BREED_VS:
			target.ChangeIcon (SPRITE_BOOK);
			target.PrintMessage (string.Format(format, MonsterId.GetName((MonsterId.ID)value, eng)));
			break;
		case MessageId.ID.GROWUP_HP_VI:
		case MessageId.ID.GROWUP_POW_VI:
		case MessageId.ID.GROWUP_INT_VI:
		case MessageId.ID.GROWUP_VIT_VI:
		case MessageId.ID.GROWUP_MEN_VI:
		case MessageId.ID.GROWUP_SPD_VI:
			target.ChangeIcon (SPRITE_TRAINING);
			target.PrintMessage (string.Format(format, value));
			break;
		case MessageId.ID.FOOD_INFO: {
				var foodId =  (FoodId.ID)((value / 100) % 100);
				var elementalId = (ElementalId.ID)(value % 100);
				var weight = FoodId.GetWeightValue (foodId);
				var energyRatio = FoodId.GetEnergyValueRatio (foodId, elementalId);
				// The ratio is rounded to the nearest percent: 0.756 gives 75.6 + 0.5 = 76.1,
				// which truncates to 76.
				int energyPerc = (int)((energyRatio * 100) + 0.5f);

				/* 蓄積情報 */
				string strElement = string.Empty;
				// Only these three foods add an element line; every other food passes an empty
				// string for the third placeholder.
				if( foodId == FoodId.ID.REDPEPPER )
				{
					strElement = "　" + ElementalId.GetName(ElementalId.ID.FIRE, eng) + "+1";
				}
				else if( foodId == FoodId.ID.FISH )
				{
					strElement = "　" + ElementalId.GetName(ElementalId.ID.WATER, eng) + "+1";
				}
				else if( foodId == FoodId.ID.MUSH )
				{
					strElement = "　" + ElementalId.GetName(ElementalId.ID.EARTH, eng) + "+1";
				}

				target.ChangeIcon (SPRITE_FOOD);
				target.PrintMessage (string.Format(format, weight, energyPerc, strElement));
				break;
			}
		case MessageId.ID.EGG_FOOD_NG:
		case MessageId.ID.EGG_TRAINING_NG:
			target.ChangeIcon (SPRITE_ENEMY);
			target.PrintMessage (format);
			break;
		default:
			// Ids without a case show their plain template with no icon.
			target.DeleteIcon ();
			target.PrintMessage (format);
			break;
		}
	}

}
