/*
 * Keeps a fixed table that pairs each listed MonsterId.ID with three ConditionId values, and
 * copies one monster's entry into an EvolutionConditionData the caller supplies. The table is
 * built once by the static field initializer, the first time ConditionMaster is used, and the
 * shown code only ever reads it after that. SetCondition is the one way data leaves the table: it
 * looks up the given id and writes the entry's three condition fields into the caller's variable,
 * or calls ResetData on that variable when the id has no entry. No call order is needed beyond
 * that, since every lookup reads the same finished table.
 */
using System.Collections.Generic;

/// <summary>
/// Holds only static members, so callers use it through the class name and never need an instance.
/// Its state is the private lookup table below, and SetCondition is the only member that reads it.
/// Because that table is private and nothing shown writes to it after it is built, each call with
/// the same id yields the same three values. Adding a monster here means adding one entry to the
/// table; SetCondition needs no change, since it works for any key the table holds.
/// </summary>
public class ConditionMaster
{
	/// <summary>
	/// Keyed by monster id; each value is an EvolutionConditionData built from three ConditionId
	/// arguments given in order. The order is significant, because SetCondition copies mCondition1,
	/// mCondition2 and mCondition3 one to one, so swapping two arguments in an entry swaps which
	/// field receives which id. A collection initializer calls Add for each pair, and Add throws on
	/// a repeated key, so listing the same MonsterId.ID twice would make the static initializer
	/// fail on first use of ConditionMaster. An id may appear with ConditionId.ID.ZERO in all three
	/// slots, as BUG and SLIME do; such an id is still a key here.
	/// </summary>
	private static readonly Dictionary<MonsterId.ID, EvolutionConditionData> CONDITION_MAP = new Dictionary<MonsterId.ID, EvolutionConditionData>
	{
		{
			MonsterId.ID.ZERO,
			new EvolutionConditionData(ConditionId.ID.ZERO, ConditionId.ID.ZERO, ConditionId.ID.ZERO)
		},
		{
			MonsterId.ID.GRAVE,
			new EvolutionConditionData(ConditionId.ID.ZERO, ConditionId.ID.ZERO, ConditionId.ID.ZERO)
		},
		{
			MonsterId.ID.BUGEGG,
			new EvolutionConditionData(ConditionId.ID.PUT_EGG, ConditionId.ID.ZERO, ConditionId.ID.ZERO)
		},
		{
			MonsterId.ID.BUG,
			new EvolutionConditionData(ConditionId.ID.ZERO, ConditionId.ID.ZERO, ConditionId.ID.ZERO)
		},
		{
			MonsterId.ID.FATBUG,
			new EvolutionConditionData(ConditionId.ID.WEIGHT_GR_50, ConditionId.ID.ZERO, ConditionId.ID.ZERO)
		},
		{
			MonsterId.ID.BALLOONBUG,
			new EvolutionConditionData(ConditionId.ID.WEIGHT_LE_100, ConditionId.ID.ST_SPD_GR_10, ConditionId.ID.ZERO)
		},
		{
			MonsterId.ID.BALLOON,
			new EvolutionConditionData(ConditionId.ID.WEIGHT_LE_50, ConditionId.ID.HAPPY_GR_1, ConditionId.ID.ZERO)
		},
		{
			MonsterId.ID.NEEDLEBUG,
			new EvolutionConditionData(ConditionId.ID.WEIGHT_GR_100, ConditionId.ID.ST_POW_GR_10, ConditionId.ID.ZERO)
		},
		{
			MonsterId.ID.CACTUS,
			new EvolutionConditionData(ConditionId.ID.ELM_EARTH_GR_10, ConditionId.ID.ELM_WATER_GR_3, ConditionId.ID.ST_TOP_POW)
		},
		{
			MonsterId.ID.WATERBUG,
			new EvolutionConditionData(ConditionId.ID.ELM_WATER_GR_3, ConditionId.ID.DECO_FRI, ConditionId.ID.ZERO)
		},
		{
			MonsterId.ID.BASILISK,
			new EvolutionConditionData(ConditionId.ID.HUNGER_LE_3, ConditionId.ID.ELM_WATER_GR_10, ConditionId.ID.ELM_FIRE_GR_3)
		},
		{
			MonsterId.ID.SPIDER,
			new EvolutionConditionData(ConditionId.ID.ZERO, ConditionId.ID.ZERO, ConditionId.ID.ZERO)
		},
		{
			MonsterId.ID.PINKSPIDER,
			new EvolutionConditionData(ConditionId.ID.TZ_AM_GR, ConditionId.ID.HAPPY_GR_5, ConditionId.ID.ZERO)
		},
		{
			MonsterId.ID.SOILSPIDER,
			new EvolutionConditionData(ConditionId.ID.ELM_EARTH_GR_10, ConditionId.ID.ST_TOP_VIT, ConditionId.ID.ZERO)
		},
		{
			MonsterId.ID.LONGBUG,
			new EvolutionConditionData(ConditionId.ID.ZERO, ConditionId.ID.ZERO, ConditionId.ID.ZERO)
		},
		{
			MonsterId.ID.SEASNAKE,
			new EvolutionConditionData(ConditionId.ID.ELM_WATER_GR_5, ConditionId.ID.ZERO, ConditionId.ID.ZERO)
		},
		{
			MonsterId.ID.SERPENT,
			new EvolutionConditionData(ConditionId.ID.VS_WIN_GR, ConditionId.ID.HUNGER_LE_1, ConditionId.ID.ST_POW_GR_20)
		},
		{
			MonsterId.ID.SNAKEBUG,
			new EvolutionConditionData(ConditionId.ID.ZERO, ConditionId.ID.ZERO, ConditionId.ID.ZERO)
		},
		{
			MonsterId.ID.DRAGONSNAKE,
			new EvolutionConditionData(ConditionId.ID.ELM_FIRE_GR_10, ConditionId.ID.ST_ALL_GR_10, ConditionId.ID.ZERO)
		},
		{
			MonsterId.ID.MEDUSA,
			new EvolutionConditionData(ConditionId.ID.TZ_PM_GR, ConditionId.ID.DECO_ST, ConditionId.ID.ST_INT_GR_20)
		},
		{
			MonsterId.ID.BIGSLUG,
			new EvolutionConditionData(ConditionId.ID.ELM_WATER_GR_3, ConditionId.ID.ELM_EARTH_GR_3, ConditionId.ID.ZERO)
		},
		{
			MonsterId.ID.LEECHY,
			new EvolutionConditionData(ConditionId.ID.POO_GR_5, ConditionId.ID.ST_TOP_HP, ConditionId.ID.ZERO)
		},
		{
			MonsterId.ID.EARTHWORM,
			new EvolutionConditionData(ConditionId.ID.ELM_EARTH_GR_10, ConditionId.ID.WEIGHT_LE_100, ConditionId.ID.ZERO)
		},
		{
			MonsterId.ID.SCORPION,
			new EvolutionConditionData(ConditionId.ID.WEIGHT_LE_100, ConditionId.ID.ST_POW_GR_5, ConditionId.ID.ST_SPD_GR_5)
		},
		{
			MonsterId.ID.SANDWORM,
			new EvolutionConditionData(ConditionId.ID.VS_WIN_GR, ConditionId.ID.ELM_EARTH_GR_20, ConditionId.ID.ST_ALL_GR_10)
		},
		{
			MonsterId.ID.FEATHERBUG,
			new EvolutionConditionData(ConditionId.ID.WEIGHT_LE_50, ConditionId.ID.ST_TOP_SPD, ConditionId.ID.ZERO)
		},
		{
			MonsterId.ID.MAYFLY,
			new EvolutionConditionData(ConditionId.ID.HUNGER_GR_3, ConditionId.ID.ZERO, ConditionId.ID.ZERO)
		},
		{
			MonsterId.ID.BEELZEBUB,
			new EvolutionConditionData(ConditionId.ID.POO_GR_5, ConditionId.ID.ST_SPD_GR_30, ConditionId.ID.ZERO)
		},
		{
			MonsterId.ID.KILLERBEE,
			new EvolutionConditionData(ConditionId.ID.VS_WIN_GR, ConditionId.ID.ST_POW_GR_5, ConditionId.ID.ST_SPD_GR_5)
		},
		{
			MonsterId.ID.WYBURN,
			new EvolutionConditionData(ConditionId.ID.ELM_FIRE_GR_5, ConditionId.ID.ST_VIT_GR_10, ConditionId.ID.ST_SPD_GR_20)
		},
		{
			MonsterId.ID.HERCULES,
			new EvolutionConditionData(ConditionId.ID.ST_TOP_VIT, ConditionId.ID.ST_VIT_GR_5, ConditionId.ID.ZERO)
		},
		{
			MonsterId.ID.OGRE,
			new EvolutionConditionData(ConditionId.ID.ELM_WATER_GR_5, ConditionId.ID.ELM_FIRE_GR_3, ConditionId.ID.ST_TOP_VIT)
		},
		{
			MonsterId.ID.BUTTERFLY,
			new EvolutionConditionData(ConditionId.ID.HUNGER_LE_3, ConditionId.ID.ZERO, ConditionId.ID.ZERO)
		},
		{
			MonsterId.ID.FAIRY,
			new EvolutionConditionData(ConditionId.ID.TZ_AM_GR, ConditionId.ID.HAPPY_GR_3, ConditionId.ID.HUNGER_LE_3)
		},
		{
			MonsterId.ID.HUMANBUG,
			new EvolutionConditionData(ConditionId.ID.DECO_TV, ConditionId.ID.ST_TOP_INT, ConditionId.ID.ZERO)
		},
		{
			MonsterId.ID.WEAPONBUG,
			new EvolutionConditionData(ConditionId.ID.DECO_EX, ConditionId.ID.ZERO, ConditionId.ID.ZERO)
		},
		{
			MonsterId.ID.ASURA,
			new EvolutionConditionData(ConditionId.ID.VS_WIN_GR, ConditionId.ID.DECO_EX, ConditionId.ID.ST_TOP_POW)
		},
		{
			MonsterId.ID.ARMORBUG,
			new EvolutionConditionData(ConditionId.ID.ST_TOP_VIT, ConditionId.ID.ST_VIT_GR_5, ConditionId.ID.ZERO)
		},
		{
			MonsterId.ID.AMMOKNIGHT,
			new EvolutionConditionData(ConditionId.ID.ELM_WATER_GR_10, ConditionId.ID.ST_VIT_GR_30, ConditionId.ID.ST_MEN_GR_10)
		},
		{
			MonsterId.ID.MANTIS,
			new EvolutionConditionData(ConditionId.ID.ST_TOP_POW, ConditionId.ID.ST_SPD_GR_3, ConditionId.ID.ZERO)
		},
		{
			MonsterId.ID.DEATH,
			new EvolutionConditionData(ConditionId.ID.TZ_PM_GR, ConditionId.ID.VS_WIN_GR, ConditionId.ID.ST_SPD_GR_20)
		},
		{
			MonsterId.ID.BUGPAWN,
			new EvolutionConditionData(ConditionId.ID.ZERO, ConditionId.ID.ZERO, ConditionId.ID.ZERO)
		},
		{
			MonsterId.ID.BUGKNIGHT,
			new EvolutionConditionData(ConditionId.ID.DECO_EX, ConditionId.ID.VS_LOSE_GR, ConditionId.ID.ST_POW_GR_20)
		},
		{
			MonsterId.ID.SLIMEEGG,
			new EvolutionConditionData(ConditionId.ID.PUT_EGG, ConditionId.ID.ZERO, ConditionId.ID.ZERO)
		},
		{
			MonsterId.ID.BABYSLIME,
			new EvolutionConditionData(ConditionId.ID.ZERO, ConditionId.ID.ZERO, ConditionId.ID.ZERO)
		},
		{
			MonsterId.ID.SLIME,
			new EvolutionConditionData(ConditionId.ID.ZERO, ConditionId.ID.ZERO, ConditionId.ID.ZERO)
		},
		{
			MonsterId.ID.TALLSLIME,
			new EvolutionConditionData(ConditionId.ID.ZERO, ConditionId.ID.ZERO, ConditionId.ID.ZERO)
		},
		{
			MonsterId.ID.SLIMEKING,
			new EvolutionConditionData(ConditionId.ID.WEIGHT_GR_200, ConditionId.ID.ST_HP_GR_20, ConditionId.ID.ST_MEN_GR_10)
		},
		{
			MonsterId.ID.STICKSLIME,
			new EvolutionConditionData(ConditionId.ID.WEIGHT_LE_100, ConditionId.ID.ST_ALL_GR_10, ConditionId.ID.ZERO)
		},
		{
			MonsterId.ID.HEATSLIME,
			new EvolutionConditionData(ConditionId.ID.ELM_TOP_FIRE, ConditionId.ID.ZERO, ConditionId.ID.ZERO)
		},
		{
			MonsterId.ID.VULCANUS,
			new EvolutionConditionData(ConditionId.ID.VS_WIN_GR, ConditionId.ID.ELM_FIRE_GR_20, ConditionId.ID.ST_POW_GR_20)
		},
		{
			MonsterId.ID.GREENSLIME,
			new EvolutionConditionData(ConditionId.ID.ELM_TOP_EARTH, ConditionId.ID.ZERO, ConditionId.ID.ZERO)
		},
		{
			MonsterId.ID.WONDERFRUIT,
			new EvolutionConditionData(ConditionId.ID.ELM_EARTH_GR_10, ConditionId.ID.ELM_WATER_GR_5, ConditionId.ID.ST_HP_GR_20)
		},
		{
			MonsterId.ID.DROPSLIME,
			new EvolutionConditionData(ConditionId.ID.ELM_TOP_WATER, ConditionId.ID.ZERO, ConditionId.ID.ZERO)
		},
		{
			MonsterId.ID.MERDINE,
			new EvolutionConditionData(ConditionId.ID.ELM_WATER_GR_10, ConditionId.ID.ST_INT_GR_10, ConditionId.ID.ST_MEN_GR_20)
		},
		{
			MonsterId.ID.EARSLIME,
			new EvolutionConditionData(ConditionId.ID.HAPPY_GR_0, ConditionId.ID.ST_HP_GR_3, ConditionId.ID.ST_SPD_GR_5)
		},
		{
			MonsterId.ID.ANGELSLIME,
			new EvolutionConditionData(ConditionId.ID.ST_INT_GR_5, ConditionId.ID.ST_MEN_GR_5, ConditionId.ID.VS_ZERO)
		},
		{
			MonsterId.ID.JELLYFISH,
			new EvolutionConditionData(ConditionId.ID.ELM_WATER_GR_5, ConditionId.ID.HAPPY_GR_3, ConditionId.ID.ST_SPD_GR_20)
		},
		{
			MonsterId.ID.PUDDINGSLIME,
			new EvolutionConditionData(ConditionId.ID.HAPPY_GR_3, ConditionId.ID.POO_LE_3, ConditionId.ID.ZERO)
		},
		{
			MonsterId.ID.FRIEDSHRIMP,
			new EvolutionConditionData(ConditionId.ID.ELM_TOP_FIRE, ConditionId.ID.POO_LE_3, ConditionId.ID.ZERO)
		},
		{
			MonsterId.ID.TWINSLIME,
			new EvolutionConditionData(ConditionId.ID.WEIGHT_GR_50, ConditionId.ID.ST_ALL_GR_5, ConditionId.ID.ZERO)
		},
		{
			MonsterId.ID.TOTEM,
			new EvolutionConditionData(ConditionId.ID.ELM_NONE, ConditionId.ID.ST_VIT_GR_20, ConditionId.ID.ST_MEN_GR_10)
		},
		{
			MonsterId.ID.RABBITSLIME,
			new EvolutionConditionData(ConditionId.ID.ZERO, ConditionId.ID.ZERO, ConditionId.ID.ZERO)
		},
		{
			MonsterId.ID.RUBBERRABBIT,
			new EvolutionConditionData(ConditionId.ID.WEIGHT_GR_100, ConditionId.ID.WEIGHT_LE_200, ConditionId.ID.ST_TOP_SPD)
		},
		{
			MonsterId.ID.BIOSLIME,
			new EvolutionConditionData(ConditionId.ID.ELM_FIRE_GR_3, ConditionId.ID.ELM_WATER_GR_3, ConditionId.ID.ZERO)
		},
		{
			MonsterId.ID.SHELLSLIME,
			new EvolutionConditionData(ConditionId.ID.ST_VIT_GR_5, ConditionId.ID.ST_MEN_GR_5, ConditionId.ID.ZERO)
		},
		{
			MonsterId.ID.ICESLIME,
			new EvolutionConditionData(ConditionId.ID.DECO_FRI, ConditionId.ID.POO_LE_1, ConditionId.ID.WEIGHT_LE_50)
		},
		{
			MonsterId.ID.POISONSLIME,
			new EvolutionConditionData(ConditionId.ID.POO_GR_5, ConditionId.ID.ZERO, ConditionId.ID.ZERO)
		},
		{
			MonsterId.ID.VENOMSLIME,
			new EvolutionConditionData(ConditionId.ID.VS_WIN_GR, ConditionId.ID.ST_ALL_GR_10, ConditionId.ID.ST_INT_GR_20)
		},
		{
			MonsterId.ID.LIQUIDSLIME,
			new EvolutionConditionData(ConditionId.ID.ZERO, ConditionId.ID.ZERO, ConditionId.ID.ZERO)
		},
		{
			MonsterId.ID.AQUASLIME,
			new EvolutionConditionData(ConditionId.ID.ELM_WATER_GR_20, ConditionId.ID.ST_HP_GR_10, ConditionId.ID.ST_MEN_GR_20)
		},
		{
			MonsterId.ID.METALSLIME,
			new EvolutionConditionData(ConditionId.ID.ST_TOP_SPD, ConditionId.ID.ST_SPD_GR_10, ConditionId.ID.ZERO)
		},
		{
			MonsterId.ID.SWORDKEEPER,
			new EvolutionConditionData(ConditionId.ID.DECO_EX, ConditionId.ID.ST_POW_GR_20, ConditionId.ID.ST_VIT_GR_10)
		},
		{
			MonsterId.ID.HAMMERBOY,
			new EvolutionConditionData(ConditionId.ID.WEIGHT_GR_100, ConditionId.ID.WEIGHT_LE_200, ConditionId.ID.ST_VIT_GR_30)
		},
		{
			MonsterId.ID.LEGSLIME,
			new EvolutionConditionData(ConditionId.ID.ELM_NONE, ConditionId.ID.ST_ALL_GR_3, ConditionId.ID.ST_TOP_SPD)
		},
		{
			MonsterId.ID.GENTLESLIME,
			new EvolutionConditionData(ConditionId.ID.VS_ZERO, ConditionId.ID.POO_LE_3, ConditionId.ID.ZERO)
		},
		{
			MonsterId.ID.GRANDPASLIME,
			new EvolutionConditionData(ConditionId.ID.HAPPY_GR_3, ConditionId.ID.ST_ALL_GR_10, ConditionId.ID.ZERO)
		},
		{
			MonsterId.ID.OCTOSLIME,
			new EvolutionConditionData(ConditionId.ID.ST_ALL_GR_3, ConditionId.ID.ELM_WATER_GR_5, ConditionId.ID.ZERO)
		},
		{
			MonsterId.ID.OCTOPUSLIME,
			new EvolutionConditionData(ConditionId.ID.ELM_WATER_GR_10, ConditionId.ID.ST_ALL_GR_10, ConditionId.ID.ZERO)
		},
		{
			MonsterId.ID.GELSLIME,
			new EvolutionConditionData(ConditionId.ID.ST_INT_GR_10, ConditionId.ID.ST_MEN_GR_10, ConditionId.ID.ZERO)
		},
		{
			MonsterId.ID.UNDINE,
			new EvolutionConditionData(ConditionId.ID.ELM_WATER_GR_20, ConditionId.ID.ST_INT_GR_30, ConditionId.ID.ST_MEN_GR_10)
		},
		{
			MonsterId.ID.SAHUAGIN,
			new EvolutionConditionData(ConditionId.ID.VS_WIN_GR, ConditionId.ID.ST_POW_GR_20, ConditionId.ID.ST_VIT_GR_10)
		},
		{
			MonsterId.ID.BODYSLIME,
			new EvolutionConditionData(ConditionId.ID.ZERO, ConditionId.ID.ZERO, ConditionId.ID.ZERO)
		},
		{
			MonsterId.ID.SLIMEWORKER,
			new EvolutionConditionData(ConditionId.ID.HAPPY_LE_3, ConditionId.ID.ST_ALL_GR_10, ConditionId.ID.ZERO)
		},
		{
			MonsterId.ID.BEASTEGG,
			new EvolutionConditionData(ConditionId.ID.PUT_EGG, ConditionId.ID.ZERO, ConditionId.ID.ZERO)
		},
		{
			MonsterId.ID.BEASTBABY,
			new EvolutionConditionData(ConditionId.ID.ZERO, ConditionId.ID.ZERO, ConditionId.ID.ZERO)
		},
		{
			MonsterId.ID.BEAST,
			new EvolutionConditionData(ConditionId.ID.ZERO, ConditionId.ID.ZERO, ConditionId.ID.ZERO)
		},
		{
			MonsterId.ID.EARBEAST,
			new EvolutionConditionData(ConditionId.ID.ZERO, ConditionId.ID.ZERO, ConditionId.ID.ZERO)
		},
		{
			MonsterId.ID.HEAVYBUNNY,
			new EvolutionConditionData(ConditionId.ID.HAPPY_GR_3, ConditionId.ID.WEIGHT_GR_50, ConditionId.ID.ST_SPD_GR_20)
		},
		{
			MonsterId.ID.SWORDBEAST,
			new EvolutionConditionData(ConditionId.ID.ST_TOP_POW, ConditionId.ID.ST_VIT_GR_5, ConditionId.ID.ST_MEN_GR_5)
		},
		{
			MonsterId.ID.LIONEL,
			new EvolutionConditionData(ConditionId.ID.DECO_EX, ConditionId.ID.ST_POW_GR_20, ConditionId.ID.ST_MEN_GR_20)
		},
		{
			MonsterId.ID.HORNBEAST,
			new EvolutionConditionData(ConditionId.ID.DECO_EX, ConditionId.ID.ST_ALL_GR_3, ConditionId.ID.ST_POW_GR_10)
		},
		{
			MonsterId.ID.REDOGRE,
			new EvolutionConditionData(ConditionId.ID.VS_WIN_GR, ConditionId.ID.ELM_TOP_FIRE, ConditionId.ID.ST_ALL_GR_10)
		},
		{
			MonsterId.ID.BLUEOGRE,
			new EvolutionConditionData(ConditionId.ID.VS_WIN_GR, ConditionId.ID.ELM_TOP_WATER, ConditionId.ID.ST_ALL_GR_10)
		},
		{
			MonsterId.ID.UNICORN,
			new EvolutionConditionData(ConditionId.ID.TZ_AM_GR, ConditionId.ID.ST_INT_GR_20, ConditionId.ID.ST_SPD_GR_10)
		},
		{
			MonsterId.ID.BITEBEAST,
			new EvolutionConditionData(ConditionId.ID.WEIGHT_GR_50, ConditionId.ID.HUNGER_LE_1, ConditionId.ID.ZERO)
		},
		{
			MonsterId.ID.BEHEMOTH,
			new EvolutionConditionData(ConditionId.ID.HUNGER_LE_3, ConditionId.ID.ELM_FIRE_GR_10, ConditionId.ID.ST_POW_GR_30)
		},
		{
			MonsterId.ID.MINIBEAR,
			new EvolutionConditionData(ConditionId.ID.ST_POW_GR_5, ConditionId.ID.ST_VIT_GR_5, ConditionId.ID.ZERO)
		},
		{
			MonsterId.ID.PRIMITIVEBEAR,
			new EvolutionConditionData(ConditionId.ID.DECO_TV, ConditionId.ID.ST_ALL_GR_5, ConditionId.ID.ZERO)
		},
		{
			MonsterId.ID.MINOTAUR,
			new EvolutionConditionData(ConditionId.ID.ST_HP_GR_20, ConditionId.ID.ST_POW_GR_20, ConditionId.ID.ST_VIT_GR_10)
		},
		{
			MonsterId.ID.SHEEPMAN,
			new EvolutionConditionData(ConditionId.ID.HAPPY_GR_3, ConditionId.ID.ST_VIT_GR_10, ConditionId.ID.ST_MEN_GR_20)
		},
		{
			MonsterId.ID.LONGBEAR,
			new EvolutionConditionData(ConditionId.ID.WEIGHT_GR_50, ConditionId.ID.WEIGHT_LE_100, ConditionId.ID.ZERO)
		},
		{
			MonsterId.ID.GIRAFFE,
			new EvolutionConditionData(ConditionId.ID.ST_TOP_HP, ConditionId.ID.ST_VIT_GR_10, ConditionId.ID.ZERO)
		},
		{
			MonsterId.ID.KNUCKLEBEAR,
			new EvolutionConditionData(ConditionId.ID.WEIGHT_LE_50, ConditionId.ID.ZERO, ConditionId.ID.ZERO)
		},
		{
			MonsterId.ID.SLEEPYBEAR,
			new EvolutionConditionData(ConditionId.ID.TZ_PM_GR, ConditionId.ID.HAPPY_GR_3, ConditionId.ID.ST_MEN_GR_10)
		},
		{
			MonsterId.ID.GRIZZLY,
			new EvolutionConditionData(ConditionId.ID.WEIGHT_GR_100, ConditionId.ID.ZERO, ConditionId.ID.ZERO)
		},
		{
			MonsterId.ID.KONG,
			new EvolutionConditionData(ConditionId.ID.ST_HP_GR_10, ConditionId.ID.ST_POW_GR_20, ConditionId.ID.ST_VIT_GR_20)
		},
		{
			MonsterId.ID.SQUIRREL,
			new EvolutionConditionData(ConditionId.ID.HAPPY_GR_0, ConditionId.ID.ST_SPD_GR_5, ConditionId.ID.ST_INT_GR_3)
		},
		{
			MonsterId.ID.BEAVER,
			new EvolutionConditionData(ConditionId.ID.ZERO, ConditionId.ID.ZERO, ConditionId.ID.ZERO)
		},
		{
			MonsterId.ID.BITECHEW,
			new EvolutionConditionData(ConditionId.ID.HUNGER_LE_3, ConditionId.ID.ST_POW_GR_30, ConditionId.ID.ZERO)
		},
		{
			MonsterId.ID.MOMONGA,
			new EvolutionConditionData(ConditionId.ID.WEIGHT_LE_50, ConditionId.ID.ST_TOP_SPD, ConditionId.ID.ZERO)
		},
		{
			MonsterId.ID.NINETAILEDFOX,
			new EvolutionConditionData(ConditionId.ID.ELM_FIRE_GR_10, ConditionId.ID.ST_INT_GR_30, ConditionId.ID.ST_SPD_GR_10)
		},
		{
			MonsterId.ID.DOG,
			new EvolutionConditionData(ConditionId.ID.POO_LE_3, ConditionId.ID.ST_POW_GR_5, ConditionId.ID.ST_MEN_GR_5)
		},
		{
			MonsterId.ID.BLAZEHORSE,
			new EvolutionConditionData(ConditionId.ID.ELM_FIRE_GR_20, ConditionId.ID.ST_VIT_GR_10, ConditionId.ID.ST_SPD_GR_20)
		},
		{
			MonsterId.ID.CAT,
			new EvolutionConditionData(ConditionId.ID.HAPPY_GR_3, ConditionId.ID.HUNGER_LE_3, ConditionId.ID.ST_SPD_GR_10)
		},
		{
			MonsterId.ID.WHITECAT,
			new EvolutionConditionData(ConditionId.ID.TZ_AM_GR, ConditionId.ID.HUNGER_LE_3, ConditionId.ID.ST_SPD_GR_20)
		},
		{
			MonsterId.ID.BLACKCAT,
			new EvolutionConditionData(ConditionId.ID.TZ_PM_GR, ConditionId.ID.HUNGER_LE_3, ConditionId.ID.ST_SPD_GR_20)
		},
		{
			MonsterId.ID.CHICK,
			new EvolutionConditionData(ConditionId.ID.WEIGHT_LE_50, ConditionId.ID.ST_TOP_SPD, ConditionId.ID.ZERO)
		},
		{
			MonsterId.ID.CHICKKNIGHT,
			new EvolutionConditionData(ConditionId.ID.VS_WIN_GR, ConditionId.ID.ST_POW_GR_10, ConditionId.ID.ST_VIT_GR_5)
		},
		{
			MonsterId.ID.BIRDMAN,
			new EvolutionConditionData(ConditionId.ID.VS_WIN_GR, ConditionId.ID.ST_ALL_GR_10, ConditionId.ID.ST_INT_GR_20)
		},
		{
			MonsterId.ID.SUMOUBIRD,
			new EvolutionConditionData(ConditionId.ID.WEIGHT_GR_100, ConditionId.ID.ST_HP_GR_20, ConditionId.ID.ST_VIT_GR_10)
		},
		{
			MonsterId.ID.CHICKEN,
			new EvolutionConditionData(ConditionId.ID.TZ_AM_GR, ConditionId.ID.WEIGHT_GR_50, ConditionId.ID.ZERO)
		},
		{
			MonsterId.ID.BRAGGART,
			new EvolutionConditionData(ConditionId.ID.ELM_EARTH_GR_10, ConditionId.ID.ST_MEN_GR_20, ConditionId.ID.ST_SPD_GR_10)
		},
		{
			MonsterId.ID.WHITEBIRD,
			new EvolutionConditionData(ConditionId.ID.ZERO, ConditionId.ID.ZERO, ConditionId.ID.ZERO)
		},
		{
			MonsterId.ID.CHIMERA,
			new EvolutionConditionData(ConditionId.ID.ELM_FIRE_GR_5, ConditionId.ID.ST_ALL_GR_10, ConditionId.ID.ST_TOP_SPD)
		},
		{
			MonsterId.ID.GRIFFON,
			new EvolutionConditionData(ConditionId.ID.TZ_AM_GR, ConditionId.ID.HAPPY_GR_3, ConditionId.ID.ST_ALL_GR_10)
		},
		{
			MonsterId.ID.ROADRUNNER,
			new EvolutionConditionData(ConditionId.ID.ST_ALL_GR_3, ConditionId.ID.ST_TOP_SPD, ConditionId.ID.ZERO)
		},
		{
			MonsterId.ID.OSTRICH,
			new EvolutionConditionData(ConditionId.ID.ST_ALL_GR_20, ConditionId.ID.ZERO, ConditionId.ID.ZERO)
		},
		{
			MonsterId.ID.DEVILEGG,
			new EvolutionConditionData(ConditionId.ID.PUT_EGG, ConditionId.ID.ZERO, ConditionId.ID.ZERO)
		},
		{
			MonsterId.ID.BLACKY,
			new EvolutionConditionData(ConditionId.ID.ZERO, ConditionId.ID.ZERO, ConditionId.ID.ZERO)
		},
		{
			MonsterId.ID.BAT,
			new EvolutionConditionData(ConditionId.ID.ST_TOP_SPD, ConditionId.ID.ST_SPD_GR_3, ConditionId.ID.ST_INT_GR_3)
		},
		{
			MonsterId.ID.MINIDEVIL,
			new EvolutionConditionData(ConditionId.ID.ST_INT_GR_5, ConditionId.ID.ST_MEN_GR_5, ConditionId.ID.ST_SPD_GR_5)
		},
		{
			MonsterId.ID.FIEND,
			new EvolutionConditionData(ConditionId.ID.TZ_PM_GR, ConditionId.ID.ST_ALL_GR_10, ConditionId.ID.ST_TOP_INT)
		},
		{
			MonsterId.ID.PENEMUE,
			new EvolutionConditionData(ConditionId.ID.TZ_AM_GR, ConditionId.ID.ST_ALL_GR_10, ConditionId.ID.ST_TOP_MEN)
		},
		{
			MonsterId.ID.HEATWING,
			new EvolutionConditionData(ConditionId.ID.ELM_TOP_FIRE, ConditionId.ID.ELM_FIRE_GR_3, ConditionId.ID.ZERO)
		},
		{
			MonsterId.ID.SALAMANDER,
			new EvolutionConditionData(ConditionId.ID.ELM_FIRE_GR_20, ConditionId.ID.ST_INT_GR_20, ConditionId.ID.ZERO)
		},
		{
			MonsterId.ID.PHOENIX,
			new EvolutionConditionData(ConditionId.ID.VS_LOSE_GR, ConditionId.ID.ELM_FIRE_GR_10, ConditionId.ID.HAPPY_GR_5)
		},
		{
			MonsterId.ID.HARPY,
			new EvolutionConditionData(ConditionId.ID.TZ_AM_GR, ConditionId.ID.ST_VIT_GR_5, ConditionId.ID.ST_SPD_GR_5)
		},
		{
			MonsterId.ID.GARUDA,
			new EvolutionConditionData(ConditionId.ID.ST_ALL_GR_10, ConditionId.ID.ST_SPD_GR_20, ConditionId.ID.ZERO)
		},
		{
			MonsterId.ID.SNOWWOMAN,
			new EvolutionConditionData(ConditionId.ID.ELM_WATER_GR_5, ConditionId.ID.ST_INT_GR_20, ConditionId.ID.ST_MEN_GR_20)
		},
		{
			MonsterId.ID.VAMPIRE,
			new EvolutionConditionData(ConditionId.ID.ZERO, ConditionId.ID.ZERO, ConditionId.ID.ZERO)
		},
		{
			MonsterId.ID.TYRANT,
			new EvolutionConditionData(ConditionId.ID.VS_WIN_GR, ConditionId.ID.POO_GR_3, ConditionId.ID.ST_POW_GR_30)
		},
		{
			MonsterId.ID.LITTLEEYE,
			new EvolutionConditionData(ConditionId.ID.ST_ALL_GR_3, ConditionId.ID.ZERO, ConditionId.ID.ZERO)
		},
		{
			MonsterId.ID.BIGHAND,
			new EvolutionConditionData(ConditionId.ID.ZERO, ConditionId.ID.ZERO, ConditionId.ID.ZERO)
		},
		{
			MonsterId.ID.CYCLOPS,
			new EvolutionConditionData(ConditionId.ID.ST_HP_GR_20, ConditionId.ID.ST_POW_GR_20, ConditionId.ID.ST_VIT_GR_20)
		},
		{
			MonsterId.ID.DEAMON,
			new EvolutionConditionData(ConditionId.ID.DECO_ST, ConditionId.ID.ST_POW_GR_5, ConditionId.ID.ST_INT_GR_5)
		},
		{
			MonsterId.ID.SATAN,
			new EvolutionConditionData(ConditionId.ID.VS_WIN_GR, ConditionId.ID.DECO_ST, ConditionId.ID.ST_ALL_GR_10)
		},
		{
			MonsterId.ID.FLYEYE,
			new EvolutionConditionData(ConditionId.ID.ST_TOP_SPD, ConditionId.ID.ST_SPD_GR_5, ConditionId.ID.ZERO)
		},
		{
			MonsterId.ID.AHRIMAN,
			new EvolutionConditionData(ConditionId.ID.TZ_PM_GR, ConditionId.ID.ELM_FIRE_GR_5, ConditionId.ID.ST_INT_GR_30)
		},
		{
			MonsterId.ID.PUMPKINHEAD,
			new EvolutionConditionData(ConditionId.ID.ELM_EARTH_GR_10, ConditionId.ID.ST_HP_GR_20, ConditionId.ID.ST_MEN_GR_10)
		},
		{
			MonsterId.ID.EYECOPTER,
			new EvolutionConditionData(ConditionId.ID.ELM_NONE, ConditionId.ID.ST_ALL_GR_5, ConditionId.ID.ZERO)
		},
		{
			MonsterId.ID.EYECATCHER,
			new EvolutionConditionData(ConditionId.ID.VS_ZERO, ConditionId.ID.ELM_NONE, ConditionId.ID.ST_ALL_GR_10)
		},
		{
			MonsterId.ID.GHOST,
			new EvolutionConditionData(ConditionId.ID.TZ_PM_GR, ConditionId.ID.ST_INT_GR_3, ConditionId.ID.ST_MEN_GR_3)
		},
		{
			MonsterId.ID.FLAME,
			new EvolutionConditionData(ConditionId.ID.ELM_TOP_FIRE, ConditionId.ID.ELM_FIRE_GR_3, ConditionId.ID.ZERO)
		},
		{
			MonsterId.ID.FIREBALL,
			new EvolutionConditionData(ConditionId.ID.ELM_FIRE_GR_20, ConditionId.ID.ST_INT_GR_20, ConditionId.ID.ST_SPD_GR_10)
		},
		{
			MonsterId.ID.CANDLEKNIGHT,
			new EvolutionConditionData(ConditionId.ID.ELM_FIRE_GR_10, ConditionId.ID.ST_ALL_GR_10, ConditionId.ID.ST_TOP_POW)
		},
		{
			MonsterId.ID.MIST,
			new EvolutionConditionData(ConditionId.ID.ELM_WATER_GR_3, ConditionId.ID.ST_INT_GR_5, ConditionId.ID.ST_SPD_GR_5)
		},
		{
			MonsterId.ID.GASCLOUD,
			new EvolutionConditionData(ConditionId.ID.ELM_FIRE_GR_20, ConditionId.ID.WEIGHT_LE_50, ConditionId.ID.ST_INT_GR_20)
		},
		{
			MonsterId.ID.MISTYKNIGHT,
			new EvolutionConditionData(ConditionId.ID.ST_ALL_GR_10, ConditionId.ID.ST_POW_GR_20, ConditionId.ID.ST_SPD_GR_20)
		},
		{
			MonsterId.ID.PHANTOM,
			new EvolutionConditionData(ConditionId.ID.ZERO, ConditionId.ID.ZERO, ConditionId.ID.ZERO)
		},
		{
			MonsterId.ID.BALLOONGHOST,
			new EvolutionConditionData(ConditionId.ID.TZ_PM_GR, ConditionId.ID.ST_HP_GR_30, ConditionId.ID.ST_MEN_GR_10)
		},
		{
			MonsterId.ID.MASK,
			new EvolutionConditionData(ConditionId.ID.DECO_EX, ConditionId.ID.ST_VIT_GR_5, ConditionId.ID.ST_MEN_GR_5)
		},
		{
			MonsterId.ID.MIMIC,
			new EvolutionConditionData(ConditionId.ID.HAPPY_GR_3, ConditionId.ID.ST_VIT_GR_20, ConditionId.ID.ST_MEN_GR_20)
		},
		{
			MonsterId.ID.GLOOM,
			new EvolutionConditionData(ConditionId.ID.ZERO, ConditionId.ID.ZERO, ConditionId.ID.ZERO)
		},
		{
			MonsterId.ID.GOBLIN,
			new EvolutionConditionData(ConditionId.ID.ST_ALL_GR_5, ConditionId.ID.ZERO, ConditionId.ID.ZERO)
		},
		{
			MonsterId.ID.GOBLINKNIGHT,
			new EvolutionConditionData(ConditionId.ID.ST_HP_GR_10, ConditionId.ID.ST_POW_GR_20, ConditionId.ID.ST_VIT_GR_20)
		},
		{
			MonsterId.ID.GOBLINMAGE,
			new EvolutionConditionData(ConditionId.ID.ST_INT_GR_20, ConditionId.ID.ST_MEN_GR_20, ConditionId.ID.ST_SPD_GR_10)
		},
		{
			MonsterId.ID.BERSERKER,
			new EvolutionConditionData(ConditionId.ID.VS_WIN_GR, ConditionId.ID.ST_POW_GR_30, ConditionId.ID.ZERO)
		},
		{
			MonsterId.ID.DARKKNIGHT,
			new EvolutionConditionData(ConditionId.ID.ST_POW_GR_10, ConditionId.ID.ST_VIT_GR_5, ConditionId.ID.ST_MEN_GR_3)
		},
		{
			MonsterId.ID.TROOPER,
			new EvolutionConditionData(ConditionId.ID.VS_WIN_GR, ConditionId.ID.ST_ALL_GR_10, ConditionId.ID.ST_SPD_GR_20)
		},
		{
			MonsterId.ID.DEVILSOLDIER,
			new EvolutionConditionData(ConditionId.ID.ST_POW_GR_20, ConditionId.ID.ST_VIT_GR_20, ConditionId.ID.ST_MEN_GR_10)
		},
		{
			MonsterId.ID.SKELETON,
			new EvolutionConditionData(ConditionId.ID.ZERO, ConditionId.ID.ZERO, ConditionId.ID.ZERO)
		},
		{
			MonsterId.ID.SKULLKNIGHT,
			new EvolutionConditionData(ConditionId.ID.VS_LOSE_GR, ConditionId.ID.ST_ALL_GR_10, ConditionId.ID.ZERO)
		},
		{
			MonsterId.ID.NECROMANCER,
			new EvolutionConditionData(ConditionId.ID.ELM_FIRE_GR_5, ConditionId.ID.ELM_WATER_GR_5, ConditionId.ID.ELM_EARTH_GR_5)
		},
		{
			MonsterId.ID.ZOMBIE,
			new EvolutionConditionData(ConditionId.ID.POO_GR_3, ConditionId.ID.ST_HP_GR_10, ConditionId.ID.ZERO)
		},
		{
			MonsterId.ID.MUMMY,
			new EvolutionConditionData(ConditionId.ID.VS_LOSE_GR, ConditionId.ID.POO_GR_5, ConditionId.ID.ST_HP_GR_30)
		}
	};

	/// <summary>
	/// Fills dst from the table entry for id, so the caller's own variable ends up holding that
	/// monster's three conditions. dst is passed by ref and must be a definitely assigned variable,
	/// as C# requires for ref arguments; the method assigns its fields instead of assigning a new
	/// value to dst itself. Two outcomes are possible: a listed id overwrites all three condition
	/// fields, and an unlisted id goes to dst.ResetData. For example, SetCondition(ref d,
	/// MonsterId.ID.MAYFLY) copies into d the entry built from HUNGER_GR_3, ZERO and ZERO.
	/// </summary>
	public static void SetCondition(ref EvolutionConditionData dst, MonsterId.ID id)
	{
		// The check comes before the indexer because the Dictionary indexer throws
		// KeyNotFoundException for a key it lacks, so without it any MonsterId.ID value with no
		// entry would end the call with an exception. This includes any enum member never added to
		// the table, and any integer cast to MonsterId.ID that matches no listed member, because
		// enum casts are not range checked. The test is by key only: an entry whose three slots
		// are all ConditionId.ID.ZERO still passes and goes down the copy branch, not the
		// ResetData branch.
		if (ConditionMaster.CONDITION_MAP.ContainsKey(id))
		{
			// The entry is read once into a local and all three fields come from it. Nothing in
			// the shown code changes the table between the ContainsKey check and this read, so the
			// key found a moment earlier is still there. The fields are copied one by one into
			// dst, so dst is never made to refer to the table's own stored entry; whatever the
			// caller later does to dst cannot alter the table.
			EvolutionConditionData evolutionConditionData = ConditionMaster.CONDITION_MAP[id];
			// First slot of the entry. For MonsterId.ID.CACTUS the entry was built from
			// ELM_EARTH_GR_10, ELM_WATER_GR_3 and ST_TOP_POW, and this line copies the entry's
			// mCondition1 into dst. With the constructor arguments taken in order, that first slot
			// is the one built from ELM_EARTH_GR_10. Any value dst held in this field before the
			// call is replaced.
			dst.mCondition1 = evolutionConditionData.mCondition1;
			// Second slot, copied the same way. For MonsterId.ID.SERPENT, whose entry was built
			// from VS_WIN_GR, HUNGER_LE_1 and ST_POW_GR_20, this is the field that corresponds to
			// the middle argument. Entries may repeat the same ConditionId across monsters or give
			// two related ones in one triple, as RUBBERRABBIT does with WEIGHT_GR_100 and
			// WEIGHT_LE_200; this step copies whatever the entry holds without checking it.
			dst.mCondition2 = evolutionConditionData.mCondition2;
			// Third slot. Many entries pass ConditionId.ID.ZERO here, for instance FATBUG and
			// SEASNAKE, and that value is copied exactly like any other, with no special case.
			// Since all three fields are written in this branch, none of dst's earlier condition
			// values survive. After the call, dst therefore never mixes slots from the entry just
			// found with slots left over from an earlier call.
			dst.mCondition3 = evolutionConditionData.mCondition3;
		}
		else
		{
			// Reached only for an id with no table entry. Here none of the three fields is written
			// directly, so what dst holds afterwards depends only on its own ResetData method.
			// This is the branch a caller gets for any MonsterId.ID member that has not been added
			// to the table, so adding a new monster id without an entry leads here instead of
			// throwing.
			dst.ResetData();
		}
	}
}
