using System;
using Xunit;

// The breeding jobs, played through the host as a person would.
public class BreedingTests
{
	private static Game Start(MonsterId.ID id, Action<SaveData> setup = null)
	{
		Game game = new Game();
		Game.Breed(id);
		if (setup != null) {
			setup(Game.Save);
		}
		game.Host.LoadScene("Breeding");
		game.Run("wait 2.5");   // breeding starts after two seconds
		return game;
	}

	[Fact]
	public void StartCatchesUpTheStoppedTimeAndShowsTheMonster()
	{
		using (Game game = Start(MonsterId.ID.BUG, s => { s.mResumeTime -= 600; s.mStomach = 3600; })) {
			Assert.InRange(Game.Save.mLife, 2995, 3000);
			Assert.InRange(Game.Save.mStomach, 2995, 3000);
			Assert.InRange(Game.Save.mEnergy, 1200, 1206);   // the TV doubles the charge
			game.Run("wait 1");
			game.Sees("TEXT_LEVEL: Lv1 Bug", "INPUT_NAME [input]: Bug", "TEXT_STOMACH: 83%", "TEXT_ENERGY: 67%",
				"TEXT_WEIGHT: 1g", "TEXT_HP: 1", "IMAGE_LIFE_RING [image]: IMAGE_LIFE_RING (fill 0.83)");
			Assert.Matches("TEXT_LIFE: (49|50) \\| min", game.Show());
			Assert.Matches("TEXT_CLOCK: (AM|PM)", game.Show());
			Assert.Matches("TEXT_MONSTER_CODE: Monster code【.{9}】", game.Show());

			// to the background and back: the time away is caught up again
			game.Run("pause");
			Game.Save.mResumeTime -= 100;
			game.Run("resume");
			Assert.InRange(Game.Save.mLife, 2890, 2900);
		}
	}

	[Fact]
	public void AnEggIsPutWhenThereIsNoMonsterAndTheHelpOpens()
	{
		using (Game game = new Game("Breeding")) {
			Assert.Contains("not on screen", game.Run("PopupSelectEgg.PutEgg SLIMEEGG"));
			game.Run("wait 3");
			Assert.Contains("TEXT_LABEL: Egg list", game.Show());
			game.Run("PopupSelectEgg.PutEgg SLIMEEGG", "wait 1.5");
			Assert.Equal(MonsterId.ID.SLIMEEGG, Game.Save.GetMonsterId());
			Assert.InRange(Game.Save.mLife, 298, 300);
			game.Sees("MONSTER [monster]: SLIMEEGG", "TEXT_LEVEL: Lv1 Slimeegg", "ENG_PAGE_1 [image]");
			Assert.DoesNotContain("TEXT_LABEL", game.Show());
		}
	}

	[Fact]
	public void FeedingFillsTheStomachWeightEnergyAndElements()
	{
		using (Game game = Start(MonsterId.ID.BUG)) {
			game.Run("BreedingManager.GiveFood MEAT true");
			Assert.InRange(Game.Save.mStomach, 899, 900);
			Assert.Equal(11, Game.Save.mWeight);
			Assert.Equal(90, Game.Save.mEnergy);
			game.Sees("TEXT_MESSAGE: Wgt+10g　Ene+5%", "IMAGE_ICON [image]: SPRITE_FOOD");
			foreach (string food in new[] { "CAKE", "PROTEIN", "REDPEPPER", "FISH", "MUSH" }) {
				Game.Save.mStomach = 0;
				game.Run("BreedingManager.GiveFood " + food + " true");
			}
			Assert.Equal(1, Game.Save.mElementFire);
			Assert.Equal(1, Game.Save.mElementWater);
			Assert.Equal(1, Game.Save.mElementEarth);
			Assert.Equal(11 + 20 + 2 + 8 + 8 + 8, Game.Save.mWeight);
			game.Sees("TEXT_MESSAGE: Wgt+2g　Ene+0%");
			Assert.Equal(2, Game.Save.mAmActionNum + Game.Save.mPmActionNum - 4);

			game.Run("wait 6");   // the messages go
			Game.Save.mStomach = 3600;
			Assert.Contains("False", game.Run("BreedingManager.GiveFood MEAT true"));
			game.Sees("TEXT_MESSAGE: Full stomach");
		}
		using (Game game = Start(MonsterId.ID.BUGEGG)) {
			Assert.Contains("False", game.Run("BreedingManager.GiveFood MEAT true"));
			game.Sees("TEXT_MESSAGE: Egg still can't eat.");
		}
	}

	[Fact]
	public void TrainingMovesTheGoodsGrowsTheStatusAndSpendsEnergy()
	{
		using (Game game = Start(MonsterId.ID.FATBUG)) {   // grows Hp and Pow by 2, Int by 1
			foreach (string status in new[] { "HP", "POWER", "INTELLIGENCE", "VITALITY", "MENTAL", "SPEED" }) {
				game.Run("wait 3");
				Game.Save.mEnergy = 8000;
				game.Run("BreedingManager.DoTraining " + status);
				Assert.Equal(8000 - 1600, Game.Save.mEnergy);
			}
			Assert.Equal(30, Game.Save.mStatusHp);
			Assert.Equal(30, Game.Save.mStatusPow);
			Assert.Equal(20, Game.Save.mStatusInt);
			Assert.Equal(25, Game.Save.mStatusVit);
			game.Sees("TEXT_MESSAGE: Speed up 1", "IMAGE_ICON [image]: SPRITE_TRAINING");
			Assert.True(Game.Find<Ball>("GOODS_BALL").gameObject.activeSelf);
			Assert.False(Game.Find<Dumbbell>("GOODS_DUMBBELL").gameObject.activeSelf);
			Assert.Contains("False", game.Run("BreedingManager.DoTraining POWER"));   // the ball still rolls
			game.Run("wait 3");
			Assert.False(Game.Find<Ball>("GOODS_BALL").gameObject.activeSelf);
			game.Run("wait 1");
			game.Sees("TEXT_HP: 3", "TEXT_INT: 2", "TEXT_LEVEL: Lv9 Fatbug");

			Game.Save.mEnergy = 1000;
			Assert.Contains("False", game.Run("BreedingManager.DoTraining POWER"));
			game.Sees("TEXT_MESSAGE: Lack of energy(20%)");
		}
		using (Game game = Start(MonsterId.ID.SLIMEEGG)) {
			Assert.Contains("False", game.Run("BreedingManager.DoTraining POWER"));
			game.Sees("TEXT_MESSAGE: Egg still can't training.");
		}
	}

	[Fact]
	public void TappingFillsTheMeterAndSkipsTime()
	{
		using (Game game = Start(MonsterId.ID.BUG)) {
			game.Run("TapController.DoTap");
			game.Sees("IMAGE_METER_BACK [image]", "TEXT_SKIP_VALUE: +1sec", "TEXT_TAP_LIFE: 00:59:59");
			for (int i = 0; i < 20; i++) {
				game.Run("TapController.DoTap");
			}
			game.Sees("TEXT_SKIP_VALUE: +2sec");
			int life = Game.Save.mLife;
			game.Run("wait 1");
			Assert.Equal(life - 1 - (19 * 1 + 2 * 2), Game.Save.mLife);
		}
	}
}
