/*
 * Battles and colour edits are played through a Game host. Fight puts a bred monster and an enemy
 * into the shared Game.Save and Global.Instance state, loads Breeding and presses its battle
 * button. Each test then moves time forward with "wait" commands and checks the shown text, the
 * save fields or scene objects. The colour tests check that leaving ColorEdit by its title button
 * stores the colours, that the back key does not, and that Game.Restart reloads what was stored.
 */
using Xunit;

// The Battle and ColorEdit scenes, played through the host.
public class BattleTests
{
	// a battle between the monster and an enemy, from the breeding room's battle button
	private static Game Fight(MonsterId.ID mine, int level, MonsterId.ID enemy, int enemyLevel)
	{
		Game game = new Game();
		Game.Breed(mine);
		// The level-built data is used only to work out six status values, which are copied into
		// the save so the bred monster fights with that level's strength.
		MonsterSimpleData data = new MonsterSimpleData();
		data.InitDataByLevel(mine, level);
		Game.Save.mStatusHp = data.GetStatusValue(StatusId.ID.HP);
		Game.Save.mStatusPow = data.GetStatusValue(StatusId.ID.POWER);
		Game.Save.mStatusInt = data.GetStatusValue(StatusId.ID.INTELLIGENCE);
		Game.Save.mStatusVit = data.GetStatusValue(StatusId.ID.VITALITY);
		Game.Save.mStatusMen = data.GetStatusValue(StatusId.ID.MENTAL);
		Game.Save.mStatusSpd = data.GetStatusValue(StatusId.ID.SPEED);
		// The enemy must be set before DoBattle, since BreedingTests shows DoBattle staying in
		// Breeding when there is no enemy.
		Global.Instance.GetEnemyData().InitDataByLevel(enemy, enemyLevel);
		game.Host.LoadScene("Breeding");
		game.Run("wait 0.5");
		// Checking the scene change here means every test that calls Fight starts inside Battle.
		Assert.Contains("scene: Battle", game.Run("BreedingManager.DoBattle"));
		return game;
	}

	[Fact]
	public void TheBattleRunsByItselfUntilALifeBarIsEmpty()
	{
		using (Game game = Fight(MonsterId.ID.SLIMEKING, 150, MonsterId.ID.BUG, 3)) {
			game.Run("wait 0.5");
			// The monster's level is only matched as Lv1 followed by two digits, while the enemy's
			// level is checked exactly.
			Assert.Matches("TEXT_MONSTER_NAME: Lv1\\d\\d Slimeking", game.Show());
			game.Sees("TEXT_ENEMY_NAME: Lv1 Bug", "MONSTER [monster]: SLIMEKING", "ENEMY [monster]: BUG",
				"LIFEBAR_MONSTER/TEXT_LIFE: ", "LIFEBAR_ENEMY/TEXT_LIFE: 100 / 100", "TEXT_SPEED_BUTTON_LABEL: Speed x1");
			Assert.DoesNotContain("BTN_RESULT", game.Show());
			game.Run("wait 4");   // in, the meters fill, then the first blow
			// The HP meter shows a tenth of the enemy's HP status, using integer division: an HP
			// of 35 would show 3.
			Assert.Equal(Global.Instance.GetEnemyData().GetStatusValue(StatusId.ID.HP) / 10, int.Parse(Game.Find<StatusMeter>("METER_ENEMY_HP").TEXT_VALUE.text));
			game.Run("wait 10");
			game.Sees("LIFEBAR_ENEMY/TEXT_LIFE: 0 / 100", "BTN_RESULT/Text: WIN");
			Assert.Equal(0f, Game.Find<Monster>("ENEMY").transform.localScale.y);   // the loser falls
		}
	}

	[Fact]
	public void TheSpeedButtonCyclesAndSpeedsTheBattle()
	{
		// The two sides are the same monster at the same level.
		using (Game game = Fight(MonsterId.ID.SLIMEKING, 150, MonsterId.ID.SLIMEKING, 150)) {
			game.Run("wait 5.2");   // the meters are full and the blows begin
			int blowsAtOne = CountBlows(game, 4);
			game.Run("BattleManager.ChangeBattleSpeed", "BattleManager.ChangeBattleSpeed");
			game.Sees("TEXT_SPEED_BUTTON_LABEL: Speed x3");
			int blowsAtThree = CountBlows(game, 4);
			Assert.InRange(blowsAtOne, 2, 4);
			// With 3 blows at x1, between 7 and 11 blows are accepted at x3.
			Assert.InRange(blowsAtThree, 3 * blowsAtOne - 2, 3 * blowsAtOne + 2);
			game.Run("BattleManager.ChangeBattleSpeed");
			game.Sees("TEXT_SPEED_BUTTON_LABEL: Speed x1");
		}
	}

	// the blows that fall in so many seconds
	private static int CountBlows(Game game, float seconds)
	{
		// A blow is counted when the summed life of both bars drops between two 0.1 second
		// samples, so two blows inside one sample count as one.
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

	[Fact]
	public void TheResultCountsAWinOrALossOrAnEscapeAndGoesBack()
	{
		// The monster wins. After GoBack the win is counted, the kill flag is set and the enemy's
		// life is zero.
		using (Game game = Fight(MonsterId.ID.SLIMEKING, 150, MonsterId.ID.MUMMY, 3)) {
			game.Run("wait 15");
			Assert.Contains("scene: Breeding", game.Run("BattleManager.GoBack"));
			Assert.Equal(1, Game.Save.mBattleWinNum);
			Assert.True(Game.Save.CheckDatabaseKillFlg(MonsterId.ID.MUMMY));
			Assert.Equal(0, Global.Instance.GetEnemyData().GetLife());
			game.Run("wait 0.5");
			game.Sees("BTN_NEW_DATABASE [button]", "TEXT_MESSAGE: You got data of Mummy");   // a first kill
			// There is no battle button, because the dead enemy is not offered again.
			Assert.DoesNotContain("BTN_BATTLE", game.Show());
			game.Run("BreedingManager.OpenNewDatabasePage");
			game.Sees("TEXT_NAME: Mummy？");
		}
		using (Game game = Fight(MonsterId.ID.BUG, 1, MonsterId.ID.SLIMEKING, 150)) {
			game.Run("wait 3");
			Assert.Contains("scene: Breeding", game.Run("back"));   // away before the end: an escape
			// An escape counts no loss, and the enemy keeps its life, so DoBattle can start the
			// same fight again.
			Assert.Equal(0, Game.Save.mBattleLoseNum);
			Assert.True(Global.Instance.GetEnemyData().GetLife() > 0);
			game.Run("BreedingManager.DoBattle", "wait 15");
			game.Sees("BTN_RESULT/Text: LOSE");
			game.Run("BattleManager.GoBack");
			// The loss is only counted once GoBack is pressed on the result.
			Assert.Equal(1, Game.Save.mBattleLoseNum);
			Assert.Equal(0, Game.Save.mBattleWinNum);
		}
	}

	[Fact]
	public void TheBattleCameraTurnsAndZooms()
	{
		using (Game game = Fight(MonsterId.ID.BUG, 1, MonsterId.ID.BUG, 1)) {
			game.Run("wait 0.1");
			game.Sees("BackCamera [camera]: rect (x:0.00, y:0.00, width:1.00, height:1.00), background RGBA(0.000, 0.502, 1.000, 1.000)", "turned (15.00, 0.00, 0.00)");
			// A drag of 100 -100 turns the camera by (6, 12) from (15, 0), and a pinch of -200
			// gives z -12.
			game.Run("drag 100 -100", "pinch -200");
			game.Sees("position (0.00, 0.00, -12.00), turned (21.00, 12.00, 0.00)");
			// A very long drag stops the sideways turn at 50.
			game.Run("drag 10000 0");
			game.Sees("turned (21.00, 50.00, 0.00)");
		}
	}

	[Fact]
	public void ColoursAreEditedAndSavedOrNot()
	{
		using (Game game = new Game("ColorEdit")) {
			game.Run("wait 0.1");
			// The picker opens on the board colour, and the board button is disabled because the
			// board is the current target.
			game.Sees("COLOR_PICKER [color picker]: RGBA(0.000, 0.502, 1.000, 1.000)", "BTN_BOARD [button] (not interactable)",
				"TITLE_BUTTON/Text: Back to title", "TITLE_BUTTON [button], color RGBA(0.000, 0.502, 1.000, 1.000)");
			game.Run("ColorEditManager.ColorChange 255 0 0");   // the board
			game.Sees("IMG_BACKGROUND [image]: IMG_BACKGROUND, color RGBA(1.000, 0.000, 0.000, 1.000)");
			// On the text target, the picker shows the text colour, and the picked blue tints the
			// default button's label.
			game.Run("ColorEditManager.SetEditTargetToText", "ColorEditManager.ColorChange 0 0 255");
			game.Sees("BTN_TEXT [button] (not interactable)", "COLOR_PICKER [color picker]: RGBA(1.000, 1.000, 1.000, 1.000)",
				"DEFAULT_BUTTON/Text: Default color, color RGBA(0.000, 0.000, 1.000, 1.000)");
			game.Run("ColorEditManager.SetEditTargetToBoard");
			// Going back to the board brings back the red picked before, so each target keeps its
			// own colour.
			game.Sees("COLOR_PICKER [color picker]: RGBA(1.000, 0.000, 0.000, 1.000)");
			Assert.Contains("scene: Title", game.Run("ColorEditManager.GoTitleScene"));
			// Picking 255 0 0 is expected to store 1255000000, and picking 0 0 255 is expected to
			// store 1000000255.
			Assert.Equal(1255000000, Game.Save.mBoardColorValue);
			Assert.Equal(1000000255, Game.Save.mFontColorValue);
			game.Run("scene Breeding", "wait 0.1");
			game.Sees("BackCamera [camera]: rect (x:0.00, y:0.00, width:1.00, height:1.00), background RGBA(1.000, 0.000, 0.000, 1.000)");
			// Restart reloads the save, so the board colour was stored and not only held in
			// memory.
			Game.Restart();
			Assert.Equal(1255000000, Game.Save.mBoardColorValue);
		}
	}

	[Fact]
	public void TheDefaultColoursComeBackAndTheBackKeyDoesNotSave()
	{
		using (Game game = new Game("ColorEdit")) {
			// A non-default board colour is set first, so that SetDefaultColor has something to
			// undo.
			Global.Instance.ChangeBoardColor(1255000000, true);
			game.Run("wait 0.1", "ColorEditManager.SetDefaultColor");
			// The defaults are written to the save at once, before leaving the scene.
			Assert.Equal(InitialValue.BOARD_COLOR, Game.Save.mBoardColorValue);
			Assert.Equal(InitialValue.BOARD_FONT_COLOR, Game.Save.mFontColorValue);
			game.Sees("IMG_BACKGROUND [image]: IMG_BACKGROUND, color RGBA(0.000, 0.502, 1.000, 1.000)", "BTN_BOARD [button] (not interactable)");
			game.Run("ColorEditManager.ColorChange 0 255 0");
			// The green picked after the reset is dropped when leaving by the back key, and
			// Restart confirms that nothing else was stored.
			Assert.Contains("scene: Title", game.Run("back"));
			Assert.Equal(InitialValue.BOARD_COLOR, Game.Save.mBoardColorValue);
			Game.Restart();
			Assert.Equal(InitialValue.BOARD_COLOR, Game.Save.mBoardColorValue);
		}
	}
}
