/*
 * A monster is raised in the Breeding scene through the Game host, the way a player would. Start
 * breeds a monster and lets an optional setup change the shared Game.Save before the scene loads,
 * so the scene's start sees the changed values. It then waits until breeding runs. Tests drive the
 * scene with named commands such as "BreedingManager.GiveFood" and "wait". They check the save
 * fields, the shown text from Sees/Show, or objects fetched by name with Game.Find. Game.Restart
 * reloads stored data and shows what was saved.
 */
using System;
using Xunit;

// The Breeding scene, played through the host as a person would.
public class BreedingTests
{
	/// <summary>
	/// The setup runs before LoadScene, so values such as an earlier resume time are caught up on
	/// the scene's first start rather than on a later one.
	/// </summary>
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
		// Moving the resume time back 600 seconds stands for ten minutes away. Life and stomach
		// each drop from 3600 to about 3000, and energy rises by about 1200, two per second.
		using (Game game = Start(MonsterId.ID.BUG, s => { s.mResumeTime -= 600; s.mStomach = 3600; })) {
			Assert.InRange(Game.Save.mLife, 2995, 3000);
			Assert.InRange(Game.Save.mStomach, 2995, 3000);
			Assert.InRange(Game.Save.mEnergy, 1200, 1206);   // the TV doubles the charge
			game.Run("wait 1");
			// Stomach and the life ring both show about 3000 of 3600, so 83%.
			game.Sees("TEXT_LEVEL: Lv1 Bug", "INPUT_NAME [input]: Bug", "TEXT_STOMACH: 83%", "TEXT_ENERGY: 67%",
				"TEXT_WEIGHT: 1g", "TEXT_HP: 1", "IMAGE_LIFE_RING [image]: IMAGE_LIFE_RING (fill 0.83)");
			// 3000 seconds is 50 minutes, and the scene's own running may already have taken it
			// under 50.
			Assert.Matches("TEXT_LIFE: (49|50) \\| min", game.Show());
			Assert.Matches("TEXT_CLOCK: (AM|PM)", game.Show());
			Assert.Matches("TEXT_MONSTER_CODE: Monster code【.{9}】", game.Show());

			// to the background and back: the time away is caught up again, and a paused app runs nothing
			game.Run("pause", "wait 20");
			Game.Save.mResumeTime -= 100;
			game.Run("resume");
			// Only the 100 seconds moved back are caught up on resume, so life falls from about
			// 3000 to 2890-2900.
			Assert.InRange(Game.Save.mLife, 2890, 2900);
		}
	}

	[Fact]
	public void AnEggIsPutWhenThereIsNoMonsterAndTheHelpOpens()
	{
		using (Game game = new Game("Breeding")) {
			// Before the egg list appears, PutEgg is refused as not on screen.
			Assert.Contains("not on screen", game.Run("PopupSelectEgg.PutEgg SLIMEEGG"));
			game.Run("wait 3");
			Assert.Contains("TEXT_LABEL: Egg list", game.Show());
			game.Run("PopupSelectEgg.PutEgg SLIMEEGG", "wait 1.5");
			Assert.Equal(MonsterId.ID.SLIMEEGG, Game.Save.GetMonsterId());
			// The new egg's life has lost only a second or two during the 1.5 second wait.
			Assert.InRange(Game.Save.mLife, 298, 300);
			game.Sees("MONSTER [monster]: SLIMEEGG", "TEXT_LEVEL: Lv1 Slimeegg", "ENG_PAGE_1 [image]");
			// The egg list closed once the egg was put, and the help page opened in its place.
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
			// Meat adds 10 g of weight, 5% energy and a stomach of about 900.
			game.Sees("TEXT_MESSAGE: Wgt+10g　Ene+5%", "IMAGE_ICON [image]: SPRITE_FOOD");
			foreach (string food in new[] { "CAKE", "PROTEIN", "REDPEPPER", "FISH", "MUSH" }) {
				// The stomach is emptied before each meal, so no food is refused as "Full
				// stomach".
				Game.Save.mStomach = 0;
				game.Run("BreedingManager.GiveFood " + food + " true");
			}
			Assert.Equal(1, Game.Save.mElementFire);
			Assert.Equal(1, Game.Save.mElementWater);
			Assert.Equal(1, Game.Save.mElementEarth);
			// The six meals together add 56 g to the starting 1 g, and three of the foods each add
			// one to a different element.
			Assert.Equal(11 + 20 + 2 + 8 + 8 + 8, Game.Save.mWeight);
			game.Sees("TEXT_MESSAGE: Wgt+2g　Ene+0%");
			// Six actions were counted, split across the morning and afternoon counters, whichever
			// half of the day the clock is in.
			Assert.Equal(2, Game.Save.mAmActionNum + Game.Save.mPmActionNum - 4);

			game.Run("wait 6");   // the messages go
			Game.Save.mStomach = 3600;
			// The refusal shows up as "False" in the command's result, together with the message.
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
				// Each training costs 1600 energy, whatever the status.
				Assert.Equal(8000 - 1600, Game.Save.mEnergy);
			}
			Assert.Equal(30, Game.Save.mStatusHp);
			Assert.Equal(30, Game.Save.mStatusPow);
			Assert.Equal(20, Game.Save.mStatusInt);
			Assert.Equal(25, Game.Save.mStatusVit);
			game.Sees("TEXT_MESSAGE: Speed up 1", "IMAGE_ICON [image]: SPRITE_TRAINING");
			Assert.True(Game.Find<Ball>("GOODS_BALL").gameObject.activeSelf);
			// The last training, SPEED, uses the ball, so only the ball is active.
			Assert.False(Game.Find<Dumbbell>("GOODS_DUMBBELL").gameObject.activeSelf);
			Assert.Contains("False", game.Run("BreedingManager.DoTraining POWER"));   // the ball still rolls
			game.Run("wait 3");
			Assert.False(Game.Find<Ball>("GOODS_BALL").gameObject.activeSelf);
			game.Run("wait 1");
			game.Sees("TEXT_HP: 3", "TEXT_INT: 2", "TEXT_LEVEL: Lv9 Fatbug");

			Game.Save.mEnergy = 1000;
			// 1000 energy is too little for the 1600 a training costs.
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
			// One tap fills 0.05 of the meter, skips one second and shows the life counter one
			// second lower.
			game.Sees("IMAGE_METER_FRONT [image]: IMAGE_METER_FRONT, width 0.05", "TEXT_SKIP_VALUE: +1sec", "TEXT_TAP_LIFE: 00:59:59");
			for (int i = 0; i < 20; i++) {
				game.Run("TapController.DoTap");
			}
			game.Sees("TEXT_SKIP_VALUE: +2sec");
			int life = Game.Save.mLife;
			game.Run("wait 1");
			// After the 21 taps, the following second takes 24 from life: 1 for the second itself,
			// 19 for the taps worth one second, and 2 each for the two taps worth two seconds.
			Assert.Equal(life - 1 - (19 * 1 + 2 * 2), Game.Save.mLife);
		}
	}

	[Fact]
	public void TheMonsterStartsAtItsRandomPlaceAndWalksAcrossTheRoom()
	{
		// Start is not used here, so the monster's first position can be read right after its
		// appearance.
		using (Game game = new Game()) {
			Game.Breed(MonsterId.ID.BUG);
			game.Host.LoadScene("Breeding");
			game.Run("wait 0.1");   // the appearance jump
			UnityEngine.Transform monster = Game.Find<Monster>("MONSTER").transform;
			Assert.NotEqual(0f, monster.localPosition.x);

			// a walk goes on past the room's check each second
			int walking = 0, longest = 0;
			for (int frame = 0; frame < 120 * Host.FRAME_RATE; frame++) {
				float x = monster.localPosition.x;
				game.Host.Wait(1f / Host.FRAME_RATE);
				// The run of moving frames goes back to zero on any frame in which x did not
				// change.
				walking = (monster.localPosition.x != x) ? walking + 1 : 0;
				longest = Math.Max(longest, walking);
			}
			// The longest run must pass 45 frames.
			Assert.True(longest > 45, "the longest walk: " + longest + " frames");
		}
	}

	[Fact]
	public void TheMonsterGrowsEachSecondAndEvolvesByItsConditions()
	{
		// A stomach of 2 runs empty in the first seconds, and a weight of 60 sets up the evolution
		// into Fatbug.
		using (Game game = Start(MonsterId.ID.BUG, s => { s.mStomach = 2; s.mEnergy = 100; s.mWeight = 60; })) {
			int life = Game.Save.mLife;
			game.Run("wait 3");
			// Life falls by exactly one per second.
			Assert.Equal(life - 3, Game.Save.mLife);
			Assert.Equal(0, Game.Save.mStomach);
			// The hunger time counts the seconds since the stomach reached zero.
			Assert.InRange(Game.Save.mHungryTime, 1, 2);
			Assert.InRange(Game.Save.mEnergy, 97, 100);

			Game.Save.mLife = 1;   // weight ≥ 50: a fat bug
			game.Run("wait 1.5");
			Assert.Equal(MonsterId.ID.FATBUG, Game.Save.GetMonsterId());
			Assert.InRange(Game.Save.mLife, 35999, 36000);
			game.Sees("TEXT_MESSAGE: Evolved into Fatbug", "BTN_NEW_DATABASE [button]", "MONSTER [monster]: FATBUG", "TEXT_LEVEL: Lv1 Fatbug");
			Assert.Equal(60, Game.Save.mWeight);

			Game.Save.mLife = 1;   // nothing holds for the four fat bug forms: the spider has no condition
			game.Run("wait 1.5");
			Assert.Equal(MonsterId.ID.SPIDER, Game.Save.GetMonsterId());
		}
	}

	[Fact]
	public void AnUltraDiesAndGoesToTheGraveyardOrNot()
	{
		using (Game game = Start(MonsterId.ID.BALLOON, s => s.mName = "Fuwa")) {
			// The graveyard is filled to GRAVE_MAX first, so the new grave has to push the oldest
			// one out.
			for (int i = 0; i < GraveData.GRAVE_MAX; i++) {
				Global.Instance.GetGraveData().AddGraveData("grave" + i);
			}
			Game.Save.mLife = 1;
			game.Run("wait 4");
			Assert.Equal(0, Game.Save.mLife);
			Assert.True(Game.Find<PopupGraveEntry>("POPUP_GRAVE_ENTRY").gameObject.activeSelf);
			game.Run("PopupGraveEntry.DoYes");
			game.Sees("TEXT_NAME: Fuwa", "TEXT_PAGE: 1 / 10");
			Assert.StartsWith(MonsterCodeConverter.Data2Code(MonsterId.ID.BALLOON, 10, 10, 10, 10, 10, 10, true), Global.Instance.GetGraveData().GetData(0));
			game.Run("PopupGraveyard.GoBack", "wait 3");   // a new grave: back closes it
			Assert.Equal(MonsterId.ID.ZERO, Game.Save.GetMonsterId());
			game.Sees("TEXT_LABEL: Egg list");
			Game.Restart();   // the graves were saved; the oldest went
			Assert.EndsWith("Fuwa", Global.Instance.GetGraveData().GetData(0));
			// grave0 is gone and the rest moved back one place, since the newest grave sits at
			// index 0.
			Assert.Equal("grave1", Global.Instance.GetGraveData().GetData(GraveData.GRAVE_MAX - 1));
			// Reading index GRAVE_MAX, one past the last slot, gives an empty string.
			Assert.Equal(string.Empty, Global.Instance.GetGraveData().GetData(GraveData.GRAVE_MAX));
		}
		using (Game game = Start(MonsterId.ID.BALLOON)) {
			Game.Save.mLife = 1;
			// Answering no writes no grave, but the egg list still follows.
			game.Run("wait 4", "PopupGraveEntry.DoNo", "wait 1");
			Assert.Equal(string.Empty, Global.Instance.GetGraveData().GetData(0));
			game.Sees("TEXT_LABEL: Egg list");
		}
	}

	[Fact]
	public void TheGraveyardPagesRoundAndShowNames()
	{
		using (Game game = Start(MonsterId.ID.BUG)) {
			for (int i = 0; i < 12; i++) {
				// Only the twelfth grave, the newest, has a name, "Last", so it shows first on
				// page 1.
				Global.Instance.GetGraveData().AddGraveData(MonsterCodeConverter.Data2Code(MonsterId.ID.SLIME, 10, 10, 10, 10, 10, 10, true) + (i == 11 ? "Last" : string.Empty));
			}
			game.Run("PopupWindow.OpenPopupMenu", "PopupMenu.GoGraveyard");
			game.Sees("TEXT_PAGE: 1 / 10", "TEXT_NAME: Last", "TEXT_NAME: Slime");
			game.Run("PopupGraveyard.GoNextPage");
			game.Sees("TEXT_PAGE: 2 / 10", "TEXT_NAME: Slime");
			Assert.Equal(string.Empty, Game.Find<GravePanel>("GRAVE_PANEL_3").TEXT_NAME.text);
			// Two steps back from page 2 pass page 1 and wrap round to page 10.
			game.Run("PopupGraveyard.GoPrevPage", "PopupGraveyard.GoPrevPage");
			game.Sees("TEXT_PAGE: 10 / 10");
			game.Run("PopupGraveyard.GoBack");   // no new grave: back to the menu
			Assert.True(Game.Find<PopupMenu>("POPUP_MENU").gameObject.activeSelf);
		}
	}

	[Fact]
	public void PoopComesWhenTheTankIsFullAndIsFlushed()
	{
		// The tank is two short of where poop was seen to appear, and within 2 seconds the weight
		// falls from 50 to 20.
		using (Game game = Start(MonsterId.ID.BUG, s => { s.mShit = 2398; s.mWeight = 50; })) {
			game.Run("wait 2");
			game.Sees("SHIT [poop]: there", "BTN_FLOW_SHIT [button]");
			Assert.Equal(20, Game.Save.mWeight);
			game.Run("wait 2");
			// The poop time counts while the poop lies.
			Assert.InRange(Game.Save.mPooTime, 1, 3);
			game.Run("BreedingManager.DoFlowShit", "wait 1");
			Assert.DoesNotContain("BTN_FLOW_SHIT", game.Show());
			// The flush removes both the button and the poop.
			Assert.DoesNotContain("poop]: there", game.Show());
		}
	}

	[Fact]
	public void TheDecorationsDoWhatTheySay()
	{
		using (Game game = Start(MonsterId.ID.BUG, s => s.mStomach = 100)) {
			Assert.Contains("False", game.Run("BreedingManager.ChangeField PLAIN"));   // already the plain
			game.Run("BreedingManager.ChangeDecoration FRIDGE", "wait 1");   // feeds itself when hungry
			Assert.InRange(Game.Save.mStomach, 900, 1000);
			Assert.Equal(DecorationId.ID.FRIDGE, Game.Save.GetCurrentDecorationId());

			int energy = Game.Save.mEnergy;
			game.Run("BreedingManager.ChangeDecoration TV", "wait 1");   // charges twice as fast
			// In one second energy rises by 2-4 rather than the usual 1-2.
			Assert.InRange(Game.Save.mEnergy - energy, 2, 4);

			int life = Game.Save.mLife;
			game.Run("BreedingManager.ChangeDecoration EXCALIBUR", "wait 1");   // lives twice as fast
			Assert.Equal(life - 2, Game.Save.mLife);

			life = Game.Save.mLife;
			game.Run("BreedingManager.ChangeDecoration HOURGLASS", "wait 2");   // time stands still
			Assert.Equal(life, Game.Save.mLife);
			// While time stands still, feeding and training are refused too.
			Assert.Contains("False", game.Run("BreedingManager.GiveFood MEAT true"));
			Assert.Contains("False", game.Run("BreedingManager.DoTraining POWER"));

			game.Run("BreedingManager.ChangeDecoration TOILET");   // cleans up
			// AppearanceShit(true) puts a poop down at once and returns true, and the toilet
			// removes it within a second.
			Assert.True(Game.Find<RoomManager>("ROOM_MANAGER").AppearanceShit(true));
			game.Run("wait 1");
			Assert.False(Game.Find<RoomManager>("ROOM_MANAGER").IsExistShit());

			int wait = Game.Save.mEnemyWaitTime;
			game.Run("BreedingManager.ChangeDecoration STATUE", "wait 1");   // enemies come twice as soon
			Assert.Equal(wait - 2, Game.Save.mEnemyWaitTime);
		}
	}

	[Fact]
	public void AnEnemyComesAfterItsWaitLeavesInTimeAndIsFought()
	{
		// A wait of 3 seconds means the enemy appears during Start's wait or the 2 seconds after
		// it.
		using (Game game = Start(MonsterId.ID.BUG, s => s.mEnemyWaitTime = 3)) {
			game.Run("wait 2");
			Assert.True(Global.Instance.GetEnemyData().GetLife() > 1);
			Assert.True(System.Text.RegularExpressions.Regex.IsMatch(game.Show(), "TEXT_MESSAGE: Lv\\d+ \\w+ appeared !"), game.Show());
			Assert.Matches("BTN_BATTLE/Text: Lv\\d+ \\w+", game.Show());
			Assert.Matches("ENEMY \\[monster\\]: \\w+ at", game.Show());
			// Once an enemy appears, the wait is reset to 3600.
			Assert.Equal(3600, Game.Save.mEnemyWaitTime);

			// Adding the difference sets the enemy's life to exactly 2: a life of 3600 gets -3598.
			// It runs out within the next 3 seconds, and the enemy is cleared.
			Global.Instance.GetEnemyData().AddLife(2 - Global.Instance.GetEnemyData().GetLife());
			game.Run("wait 3");
			Assert.DoesNotContain("BTN_BATTLE", game.Show());
			Assert.Equal(MonsterId.ID.ZERO, Global.Instance.GetEnemyData().GetParam().mMonsterId);
			// With no enemy, DoBattle finishes without changing the scene.
			Assert.Contains("BreedingManager.DoBattle: done", game.Run("BreedingManager.DoBattle"));
			Assert.Equal("Breeding", game.Host.Scene);   // no enemy, no battle

			// An enemy set straight into the data is enough for DoBattle to start a battle.
			Global.Instance.GetEnemyData().InitDataByLevel(MonsterId.ID.SLIME, 3);
			Assert.Contains("scene: Battle", game.Run("BreedingManager.DoBattle"));
		}
	}

	[Fact]
	public void SummonByCodeReadsFullWidthAndShakesOnAWrongOneAndShares()
	{
		using (Game game = Start(MonsterId.ID.BUG)) {
			string code = MonsterCodeConverter.Data2Code(MonsterId.ID.DEATH, 100, 200, 300, 400, 500, 600, true);
			game.Run("PopupWindow.OpenPopupMenu", "PopupMenu.GoSummon");
			game.Sees("TEXT_MESSAGE: Input 9 digits of monster code. | Monsters will appear.", "TEXT_PLACEHOLDER: e.g. ");
			// A code that is not valid leaves the popup open and sets no enemy.
			game.Run("PopupSummon.INPUT_CODE 123456789", "PopupSummon.DoSummon");
			Assert.True(Game.Find<PopupSummon>("POPUP_SUMMON").gameObject.activeSelf);   // shaken, still open
			Assert.Equal(MonsterId.ID.ZERO, Global.Instance.GetEnemyData().GetParam().mMonsterId);

			string fullWidth = string.Empty;
			foreach (char c in code) {
				// Each printable ASCII character from '!' to '~' is moved into the Unicode
				// full-width block by its distance from '!', so '1' becomes '１'. A space and other
				// characters are kept as they are.
				fullWidth += (c > ' ' && c < '\u007f') ? (char)(c - '!' + '！') : c;
			}
			game.Run("PopupSummon.INPUT_CODE " + fullWidth, "PopupSummon.DoSummon");
			Assert.False(Game.Find<PopupSummon>("POPUP_SUMMON").gameObject.activeSelf);
			Assert.Equal(MonsterId.ID.DEATH, Global.Instance.GetEnemyData().GetParam().mMonsterId);
			// The enemy's statuses come from the code; here the mental value is 600.
			Assert.Equal(600, Global.Instance.GetEnemyData().GetStatusValue(StatusId.ID.MENTAL));
			game.Sees("BTN_BATTLE/Text: Lv" + Global.Instance.GetEnemyData().CalcLevel() + " Death", "TEXT_MESSAGE: Lv", "ENEMY [monster]: DEATH");

			game.Run("PopupWindow.OpenPopupMenu", "PopupMenu.GoSummon");
			Assert.Equal(1, Global.Instance.GetEnemyData().GetLife());   // the summoned one leaves for the next
			// Console output is redirected while DoShare runs, so the shared text can be read,
			// then restored before asserting so later output is not captured.
			System.IO.TextWriter console = Console.Out;
			System.IO.StringWriter shared = new System.IO.StringWriter();
			Console.SetOut(shared);
			game.Run("PopupSummon.DoShare");
			Console.SetOut(console);
			Assert.Matches("share: Go!Bug! Monster code【.{9}】 #VoxelMonster", shared.ToString());
		}
	}

	[Fact]
	public void TheDatabaseShowsEachGroupsTreeAndDetail()
	{
		// Only the Slime's kill flag is set, so the Slime is known as killed but not bred.
		using (Game game = Start(MonsterId.ID.BUG, s => s.SetDatabaseKillFlg(MonsterId.ID.SLIME, true))) {
			game.Run("PopupWindow.OpenPopupMenu", "PopupMenu.GoDatabase");
			game.Sees("BTN_BACK [button]", "BTN_CLOSE [button]");
			Assert.DoesNotContain("Egg list", game.Show());
			game.Run("PopupSelectEgg.PutEgg SLIMEEGG");   // with a monster, an egg opens its group
			Assert.Equal(MonsterId.ID.BUG, Game.Save.GetMonsterId());
			Assert.True(Game.Find<PopupDatabaseTree>("POPUP_DATABASE_TREE").gameObject.activeSelf);
			// The first child shows its picture because it was killed, and the second shows the
			// unknown picture.
			Assert.Equal("Sprites/MonsterPic/slime_pic", Game.Find<OpenPDDButton>("BTN_CHILD1").IMAGE_BODY.sprite.name);
			Assert.Equal("Sprites/MonsterPic/unknown_pic", Game.Find<OpenPDDButton>("BTN_CHILD2").IMAGE_BODY.sprite.name);

			game.Run("BTN_CHILD1.OpenPopupDatabaseDetail");   // killed, not bred: the name with a question mark
			game.Sees("TEXT_NAME: Slime？", "TEXT_CONDITION: Evolution condition | 　Babyslime");
			game.Run("BTN_TO_1.OpenPopupDatabaseDetail");
			// A monster that was neither killed nor bred hides its name and element.
			game.Sees("TEXT_NAME: ？？？", "Elemental: ？？？");
			game.Run("PopupDatabaseDetail.GoBack", "PopupDatabaseTree.GoBack", "PopupSelectEgg.PutEgg BUGEGG", "BTN_BABY.OpenPopupDatabaseDetail");
			game.Sees("TEXT_NAME: Bug", "Lifespan: 1h", "　Bugegg", "Generation: Baby");
			game.Run("PopupDatabaseDetail.DoClose");

			game.Run("BreedingManager.OpenNewDatabasePage");   // the new-database entry: this bug
			game.Sees("TEXT_NAME: Bug");
			// Opening the page uses up the new-database button.
			Assert.DoesNotContain("BTN_NEW_DATABASE", game.Show());
		}
	}

	[Fact]
	public void TheMonsterIsReleased()
	{
		using (Game game = Start(MonsterId.ID.BUG, s => s.mStatusPow = 300)) {
			game.Run("PopupWindow.OpenPopupMenu", "PopupMenu.DoRelease");
			game.Sees("TEXT_RELEASE_BUTTON_CAPTION: Release Bug");
			game.Run("PopupReleaseConfirm.DoRelease", "wait 4");
			Assert.Equal(MonsterId.ID.ZERO, Game.Save.GetMonsterId());
			Assert.DoesNotContain("[monster]", game.Show());
			game.Sees("TEXT_LABEL: Egg list");
			game.Run("PopupSelectEgg.PutEgg BUGEGG");   // a birth starts fresh from an egg
			// The fresh egg has the lowest status value and a life of 180.
			Assert.Equal(StatusInital.LOWEST_VALUE, Game.Save.mStatusPow);
			Assert.Equal(180, Game.Save.mLife);
		}
	}

	[Fact]
	public void TheMonsterIsRenamed()
	{
		using (Game game = Start(MonsterId.ID.BUG)) {
			// The name is typed into the input, then OnNameChanged stores it in the save.
			game.Run("MonsterInfo.INPUT_NAME Pochi the Great", "MonsterInfo.OnNameChanged");
			Assert.Equal("Pochi the Great", Game.Save.mName);
			game.Sees("INPUT_NAME [input]: Pochi the Great");
		}
	}

	[Fact]
	public void OptionsSetTheVolumesAndFullScreen()
	{
		using (Game game = Start(MonsterId.ID.BUG)) {
			game.Run("PopupWindow.OpenPopupMenu", "PopupMenu.GoOption");
			game.Sees("TEXT_VOLUME: 5", "BTN_FULLSCREEN_BTN/Text: Full screen : ON");
			game.Run("VOL_PANEL_SE.VolumeUp", "VOL_PANEL_BGM.VolumeDown", "VOL_PANEL_BGM.VolumeDown");
			// One step up takes the SE volume from 5 to 6, and two steps down take the BGM volume
			// from 5 to 3.
			game.Sees("TEXT_VOLUME: 6", "TEXT_VOLUME: 3");
			// The breeding BGM source is picked out of the AudioManager's sources by its clip
			// name.
			UnityEngine.AudioSource bgm = System.Array.Find(UnityEngine.GameObject.Find("AudioManager").GetComponents<UnityEngine.AudioSource>(),
				a => a.clip.name == SoundId.GetResourcePath(SoundId.ID.BGM_BREEDING));
			game.Run("PopupOption.SwichFullScreen");
			game.Sees("BTN_FULLSCREEN_BTN/Text: Full screen : OFF");
			// Full screen follows the button at once, but the save fields are only checked after
			// DoClose.
			Assert.False(UnityEngine.Screen.fullScreen);
			game.Run("PopupOption.DoClose");
			Assert.Equal(6, Game.Save.mSeVolume);
			Assert.Equal(3, Game.Save.mBgmVolume);
			Assert.False(Game.Save.mFullScreenFlg);
			// A volume setting of 3 plays at 0.3.
			Assert.Equal(0.3f, bgm.volume, 3);   // the breeding music plays at the new volume
			Assert.True(bgm.isPlaying);
			game.Run("PopupWindow.OpenPopupMenu", "PopupMenu.GoOption", "PopupOption.SwichFullScreen");
			Assert.True(UnityEngine.Screen.fullScreen);
			// a new AudioManager finds the AudioManager object already in the scene and plays on it
			typeof(AudioManager).GetField("mInstance", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, null);
			game.Run("PopupOption.DoClose");
		}
	}

	[Fact]
	public void TheHelpPagesTurn()
	{
		using (Game game = Start(MonsterId.ID.BUG)) {
			game.Run("PopupWindow.OpenPopupHelp");
			game.Sees("ENG_PAGE_1 [image]", "TEXT_PAGE: 1 / 4", "BTN_PREV [button] (not interactable)");
			game.Run("PopupHelp.GoNextPage", "PopupHelp.GoNextPage", "PopupHelp.GoNextPage", "PopupHelp.GoNextPage");
			game.Sees("ENG_PAGE_4 [image]", "TEXT_PAGE: 4 / 4", "BTN_NEXT [button] (not interactable)");
			game.Run("PopupHelp.GoPrevPage");
			game.Sees("TEXT_PAGE: 3 / 4");
			game.Run("PopupHelp.DoClose");
			Assert.DoesNotContain("TEXT_PAGE", game.Show());
		}
		// With the second argument false, the same scene shows the Japanese help page and the
		// Japanese name.
		using (Game game = new Game(null, false)) {
			Game.Breed(MonsterId.ID.BUG);
			game.Host.LoadScene("Breeding");
			game.Run("wait 0.1", "PopupWindow.OpenPopupHelp");
			game.Sees("JPN_PAGE_1 [image]", "TEXT_LEVEL: Lv1 ムシ");
		}
	}

	[Fact]
	public void TheMovieAdWarpsTimeThroughTheTitle()
	{
		using (Game game = Start(MonsterId.ID.FATBUG, s => s.mEnergy = 2000)) {
			// Training costs 1600, so the 2000 energy drops to 400.
			game.Run("BreedingManager.DoTraining POWER");   // energy falls under 20%
			game.Sees("BTN_MOVIE_AD/Text: Time skip");
			game.Run("TopMenu.TapMovieAdButton");
			// One hour is the least, so the minus button starts disabled.
			game.Sees("TEXT_MESSAGE: Watch a movie ad. | Put a clock forward 1hours.", "BTN_MINUS [button] (not interactable)");
			// Plus, plus, minus ends at 2 hours.
			game.Run("PopupMovieAd.PlusTime", "PopupMovieAd.PlusTime", "PopupMovieAd.MinusTime");
			game.Sees("Put a clock forward 2hours.");
			int life = Game.Save.mLife;
			Assert.Contains("scene: Title", game.Run("PopupMovieAd.ViewAd"));
			game.Run("pause");   // the app is closed at the title
			Game.Restart();
			// The skip bonus of 2 was stored before the restart.
			Assert.Equal(2, Game.Save.mTimeSkipBonus);
			game.Run("resume", "scene Breeding", "wait 0.1");
			// Coming back to Breeding takes 7200 seconds, two hours, from life, plus up to 2
			// seconds of running, and then clears the bonus.
			Assert.InRange(Game.Save.mLife, life - 7200 - 2, life - 7200);
			Assert.Equal(0, Game.Save.mTimeSkipBonus);

			game.Run("PopupWindow.OpenPopupMenu");   // a minute after the last ad, the menu has no ad button
			Assert.DoesNotContain("BTN_MOVIE_AD", game.Show());
			// Moving the last ad time back 1000 seconds brings the ad back, and the skip resets to
			// 1 hour.
			Game.Save.mLastMovieAdTime -= 1000;
			game.Run("PopupWindow.OpenPopupMenu", "PopupMenu.GoMovieAd");
			game.Sees("Put a clock forward 1hours.");
		}
	}

	[Fact]
	public void TheInfoDetailPanelShowsTheCareRecord()
	{
		using (Game game = Start(MonsterId.ID.BUG, s => { s.mHungryTime = 3900; s.mBattleWinNum = 3; s.mElementFire = 2; })) {
			game.Run("InfoDetailPanel.UpdateInfo");
			// A hunger time of 3900 seconds shows as 1h5min, and the fresh bug has 1 hour of life
			// left.
			game.Sees("TEXT_LEFT: Remaining life 1h | Fire elm \t2", "TEXT_RIGHT: Happy \t0min | Hunger\t1h5min", "Win   \t3");
			game.Run("BTN_DATABASE.OpenPopupDatabaseDetail");
			game.Sees("TEXT_NAME: Bug");
		}
	}

	[Fact]
	public void TheBackKeyClosesAPopupOrGoesToTheTitle()
	{
		using (Game game = Start(MonsterId.ID.BUG)) {
			game.Run("PopupWindow.OpenPopupMenu", "back");
			// The first back only closes the popup and stays in Breeding; the second one goes to
			// the title.
			Assert.False(Game.Find<PopupMenu>("POPUP_MENU").gameObject.activeSelf);
			Assert.Equal("Breeding", game.Host.Scene);
			Assert.Contains("scene: Title", game.Run("back"));
			game.Run("scene Breeding", "wait 0.5", "PopupWindow.OpenPopupMenu");
			Assert.Contains("scene: Title", game.Run("PopupMenu.GoTitle"));
		}
	}

	[Fact]
	public void TheCameraKeepsItsAspectAndBoardColourAndTurnsOnceFreed()
	{
		using (Game game = Start(MonsterId.ID.BUG, s => s.mBoardColorValue = 1255000000)) {
			game.Sees("MainCamera [camera]: rect (x:0.00, y:0.08, width:1.00, height:0.85)", "Camera3D_End [camera]: rect (x:0.00, y:0.00, width:1.00, height:0.04)",
				"BackCamera [camera]: rect (x:0.00, y:0.00, width:1.00, height:1.00), background RGBA(1.000, 0.000, 0.000, 1.000)");
			// While the camera is fixed, a drag does not turn it.
			game.Run("drag 100 100");
			game.Sees("turned (15.00, 0.00, 0.00)");
			game.Run("CameraStand.SetCameraFixFlg false", "drag 100 -100");
			// Once the camera is freed, the same 100 -100 drag turns it by (6, 12), as in the
			// battle.
			game.Sees("turned (21.00, 12.00, 0.00)");
			game.Run("pinch 100");
			// A pinch of 100 moves the camera from -16 to -18, and ResetCamera restores both the
			// position and the turn.
			game.Sees("position (0.00, 0.00, -18.00)");
			game.Run("CameraStand.ResetCamera");
			game.Sees("position (0.00, 0.00, -16.00), turned (15.00, 0.00, 0.00)");
		}
	}
}
