/*
 * Picks a random monster for an encounter from a fixed, ordered list. How far into the list the
 * pick may reach depends on the generation and the level. Baby and child generations may meet only
 * the first entries, while other generations reach further as the level grows, up to the whole
 * list. Because the candidates are always a prefix of MONSTER_LIST, an entry's position decides
 * the level from which it can appear.
 */
using UnityEngine;

public class EncountMaster {
	/// <summary>
	/// This is the size of the prefix that every generation can draw from, and the only part open
	/// to baby and child. With the current order, that prefix ends at GLOOM.
	/// </summary>
	private const  int CHILD_NUM = 16;

	public static MonsterId.ID GetEncountMonster(GenerationId.ID myGenerationId, int level) {
		int num = level;
		// For baby and child, the level is ignored completely.
		if((myGenerationId == GenerationId.ID.BABY) || (myGenerationId == GenerationId.ID.CHILD)) {
			num = CHILD_NUM;
		}else{
			// Each 2 levels open one more entry, using integer division. For example, level 10 or
			// 11 gives 5 + 16 = 21 candidates, FATBUG through NEEDLEBUG. Inserting an entry before
			// the end pushes every later entry back by 2 levels.
			num = (level / 2) + CHILD_NUM;
		}
		// At high levels the sum runs past the list. For example, level 400 gives 216, which is
		// cut down to the list length, so the whole list is in play.
		if(num > MONSTER_LIST.Length) {
			num = MONSTER_LIST.Length;
		}

		// Uses GetIntRand on the RandomManager instance, with 0 and num as the bounds. The result
		// indexes MONSTER_LIST directly, with no further check.
		int index = RandomManager.Instance.GetIntRand(0,num);
		return MONSTER_LIST[index];
	}

	//一時的にちょとモンスター数が増えたときにすぐに外せるように単純なリストにしておく
	private static readonly MonsterId.ID[] MONSTER_LIST = {
		MonsterId.ID.FATBUG,
		MonsterId.ID.LONGBUG,
		MonsterId.ID.FEATHERBUG,
		MonsterId.ID.HUMANBUG,
		
		MonsterId.ID.SLIME,
		MonsterId.ID.EARSLIME,
		MonsterId.ID.BIOSLIME,
		MonsterId.ID.LEGSLIME,
		
		MonsterId.ID.BEAST,
		MonsterId.ID.MINIBEAR,
		MonsterId.ID.SQUIRREL,
		MonsterId.ID.CHICK,
		MonsterId.ID.BAT,
		MonsterId.ID.LITTLEEYE,
		MonsterId.ID.GHOST,
		MonsterId.ID.GLOOM,
		MonsterId.ID.SPIDER,
		MonsterId.ID.EYECOPTER,
		MonsterId.ID.SNAKEBUG,
		MonsterId.ID.WATERBUG,
		
		MonsterId.ID.NEEDLEBUG,
		MonsterId.ID.BALLOONBUG,
		MonsterId.ID.MIST,
		MonsterId.ID.MAYFLY,
		MonsterId.ID.MASK,
		MonsterId.ID.MANTIS,
		MonsterId.ID.ARMORBUG,
		MonsterId.ID.FLAME,
		MonsterId.ID.KILLERBEE,
		MonsterId.ID.WEAPONBUG,
		MonsterId.ID.SEASNAKE,
		
		MonsterId.ID.BUGPAWN,
		MonsterId.ID.BIGSLUG,
		MonsterId.ID.ZOMBIE,
		MonsterId.ID.HERCULES,
		MonsterId.ID.PHANTOM,
		MonsterId.ID.BUTTERFLY,
		MonsterId.ID.SCORPION,
		MonsterId.ID.OCTOSLIME,
		MonsterId.ID.WHITEBIRD,
		MonsterId.ID.FLYEYE,
		
		MonsterId.ID.GENTLESLIME,
		MonsterId.ID.DARKKNIGHT,
		MonsterId.ID.CHICKEN,
		MonsterId.ID.HARPY,
		MonsterId.ID.GELSLIME,
		MonsterId.ID.SKELETON,
		MonsterId.ID.DOG,
		MonsterId.ID.CAT,
		MonsterId.ID.GRIZZLY,
		MonsterId.ID.DEAMON,
		MonsterId.ID.GOBLIN,
		MonsterId.ID.LIQUIDSLIME,
		
		MonsterId.ID.BIGHAND,
		MonsterId.ID.POISONSLIME,
		MonsterId.ID.SHELLSLIME,
		MonsterId.ID.VAMPIRE,
		MonsterId.ID.GREENSLIME,
		MonsterId.ID.DROPSLIME,
		MonsterId.ID.BODYSLIME,
		MonsterId.ID.HEATWING,
		MonsterId.ID.MOMONGA,
		MonsterId.ID.ANGELSLIME,
		MonsterId.ID.TALLSLIME,
		
		MonsterId.ID.PRIMITIVEBEAR,
		MonsterId.ID.LONGBEAR,
		MonsterId.ID.HEATSLIME,
		MonsterId.ID.BEAVER,
		MonsterId.ID.METALSLIME,
		MonsterId.ID.RABBITSLIME,
		MonsterId.ID.ROADRUNNER,
		MonsterId.ID.CHICKKNIGHT,
		MonsterId.ID.BITEBEAST,
		MonsterId.ID.KNUCKLEBEAR,
		MonsterId.ID.SWORDBEAST,
		
		MonsterId.ID.EARBEAST,
		MonsterId.ID.PUDDINGSLIME,
		MonsterId.ID.HORNBEAST,
		MonsterId.ID.MINIDEVIL,
		MonsterId.ID.TWINSLIME,
		MonsterId.ID.OCTOPUSLIME,
		MonsterId.ID.FRIEDSHRIMP,
		MonsterId.ID.BALLOONGHOST,
		MonsterId.ID.AQUASLIME,
		MonsterId.ID.MISTYKNIGHT,
		
		MonsterId.ID.BEELZEBUB,
		MonsterId.ID.GRANDPASLIME,
		MonsterId.ID.BALLOON,
		MonsterId.ID.UNDINE,
		MonsterId.ID.LEECHY,
		MonsterId.ID.MIMIC,
		MonsterId.ID.JELLYFISH,
		MonsterId.ID.PINKSPIDER,
		MonsterId.ID.SOILSPIDER,
		MonsterId.ID.BUGKNIGHT,
		MonsterId.ID.NECROMANCER,
		
		MonsterId.ID.ICESLIME,
		MonsterId.ID.SERPENT,
		MonsterId.ID.STICKSLIME,
		MonsterId.ID.RUBBERRABBIT,
		MonsterId.ID.CANDLEKNIGHT,
		MonsterId.ID.SLIMEKING,
		MonsterId.ID.SWORDKEEPER,
		MonsterId.ID.DEATH,
		MonsterId.ID.GASCLOUD,
		MonsterId.ID.CACTUS,
		
		MonsterId.ID.EARTHWORM,
		MonsterId.ID.HAMMERBOY,
		MonsterId.ID.WONDERFRUIT,
		MonsterId.ID.WYBURN,
		MonsterId.ID.MERDINE,
		MonsterId.ID.SKULLKNIGHT,
		
		MonsterId.ID.DRAGONSNAKE,
		MonsterId.ID.SUMOUBIRD,
		MonsterId.ID.SLIMEWORKER,
		
		MonsterId.ID.BASILISK,
		MonsterId.ID.SANDWORM,
		MonsterId.ID.FAIRY,
		MonsterId.ID.AMMOKNIGHT,
		MonsterId.ID.TOTEM,
		MonsterId.ID.SNOWWOMAN,
		MonsterId.ID.VULCANUS,
		MonsterId.ID.MEDUSA,
		MonsterId.ID.OGRE,
		MonsterId.ID.VENOMSLIME,
		MonsterId.ID.SAHUAGIN,
		
		MonsterId.ID.FIREBALL,
		MonsterId.ID.PUMPKINHEAD,
		MonsterId.ID.GOBLINMAGE,
		MonsterId.ID.GRIFFON,
		MonsterId.ID.PENEMUE,
		MonsterId.ID.CYCLOPS,
		MonsterId.ID.ASURA,
		MonsterId.ID.PHOENIX,
		MonsterId.ID.AHRIMAN,
		MonsterId.ID.OSTRICH,
		
//original
		MonsterId.ID.TYRANT,
		
		MonsterId.ID.UNICORN,
		MonsterId.ID.EYECATCHER,
		MonsterId.ID.GIRAFFE,
		MonsterId.ID.SLEEPYBEAR,
		MonsterId.ID.CHIMERA,
		
		MonsterId.ID.GOBLINKNIGHT,
		MonsterId.ID.BERSERKER,
		MonsterId.ID.HEAVYBUNNY,
		MonsterId.ID.BIRDMAN,
		MonsterId.ID.REDOGRE,
		MonsterId.ID.BLUEOGRE,
		MonsterId.ID.BEHEMOTH,
		MonsterId.ID.FIEND,
		MonsterId.ID.SALAMANDER,
		
		MonsterId.ID.MUMMY,
		MonsterId.ID.BITECHEW,
		
		MonsterId.ID.GARUDA,
		MonsterId.ID.DEVILSOLDIER,
		MonsterId.ID.SHEEPMAN,
		MonsterId.ID.MINOTAUR,
		MonsterId.ID.WHITECAT,
		MonsterId.ID.BLACKCAT,
		MonsterId.ID.BRAGGART,
		MonsterId.ID.BLAZEHORSE,
		MonsterId.ID.KONG,
		
		MonsterId.ID.TROOPER,
		MonsterId.ID.NINETAILEDFOX,
		
		MonsterId.ID.LIONEL,
		MonsterId.ID.SATAN,
	};
}
