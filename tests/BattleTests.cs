using Xunit;

// The Battle and ColorEdit scenes, played through the host.
public class BattleTests
{
	// a battle between the monster and an enemy, from the breeding room's battle button
	private static Game Fight(MonsterId.ID mine, int level, MonsterId.ID enemy, int enemyLevel)
	{
		Game game = new Game();
		Game.Breed(mine);
		MonsterSimpleData data = new MonsterSimpleData();
		data.InitDataByLevel(mine, level);
		Game.Save.mStatusHp = data.GetStatusValue(StatusId.ID.HP);
		Game.Save.mStatusPow = data.GetStatusValue(StatusId.ID.POWER);
		Game.Save.mStatusInt = data.GetStatusValue(StatusId.ID.INTELLIGENCE);
		Game.Save.mStatusVit = data.GetStatusValue(StatusId.ID.VITALITY);
		Game.Save.mStatusMen = data.GetStatusValue(StatusId.ID.MENTAL);
		Game.Save.mStatusSpd = data.GetStatusValue(StatusId.ID.SPEED);
		Global.Instance.GetEnemyData().InitDataByLevel(enemy, enemyLevel);
		game.Host.LoadScene("Breeding");
		game.Run("wait 0.5");
		Assert.Contains("scene: Battle", game.Run("BreedingManager.DoBattle"));
		return game;
	}

	[Fact]
	public void TheBattleRunsByItselfUntilALifeBarIsEmpty()
	{
		using (Game game = Fight(MonsterId.ID.SLIMEKING, 150, MonsterId.ID.BUG, 3)) {
			game.Run("wait 0.5");
			Assert.Matches("TEXT_MONSTER_NAME: Lv1\\d\\d Slimeking", game.Show());
			game.Sees("TEXT_ENEMY_NAME: Lv1 Bug", "MONSTER [monster]: SLIMEKING", "ENEMY [monster]: BUG",
				"LIFEBAR_MONSTER/TEXT_LIFE: ", "LIFEBAR_ENEMY/TEXT_LIFE: 100 / 100", "TEXT_SPEED_BUTTON_LABEL: Speed x1");
			Assert.DoesNotContain("BTN_RESULT", game.Show());
			game.Run("wait 4");   // in, the meters fill, then the first blow
			Assert.Equal(Global.Instance.GetEnemyData().GetStatusValue(StatusId.ID.HP) / 10, int.Parse(Game.Find<StatusMeter>("METER_ENEMY_HP").TEXT_VALUE.text));
			game.Run("wait 10");
			game.Sees("LIFEBAR_ENEMY/TEXT_LIFE: 0 / 100", "BTN_RESULT/Text: WIN");
			Assert.Equal(0f, Game.Find<Monster>("ENEMY").transform.localScale.y);   // the loser falls
		}
	}

	[Fact]
	public void TheSpeedButtonCyclesAndSpeedsTheBattle()
	{
		using (Game game = Fight(MonsterId.ID.SLIMEKING, 150, MonsterId.ID.SLIMEKING, 150)) {
			game.Run("wait 5.2");   // the meters are full and the blows begin
			int blowsAtOne = CountBlows(game, 4);
			game.Run("BattleManager.ChangeBattleSpeed", "BattleManager.ChangeBattleSpeed");
			game.Sees("TEXT_SPEED_BUTTON_LABEL: Speed x3");
			int blowsAtThree = CountBlows(game, 4);
			Assert.InRange(blowsAtOne, 2, 4);
			Assert.InRange(blowsAtThree, 3 * blowsAtOne - 2, 3 * blowsAtOne + 2);
			game.Run("BattleManager.ChangeBattleSpeed");
			game.Sees("TEXT_SPEED_BUTTON_LABEL: Speed x1");
		}
	}

	// the blows that fall in so many seconds
	private static int CountBlows(Game game, float seconds)
	{
		int blows = 0;
		int before = Lives();
		for (float t = 0; t < seconds; t += 0.1f) {
			game.Run("wait 0.1");
			blows += (Lives() < before) ? 1 : 0;
			before = Lives();
		}
		return blows;
	}

	private static int Lives()
	{
		return Game.Find<BattleLifeBar>("LIFEBAR_MONSTER").GetCurrentLife() + Game.Find<BattleLifeBar>("LIFEBAR_ENEMY").GetCurrentLife();
	}
}
