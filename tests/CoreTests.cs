/*
 * Tests the monster code round trip, the evolution condition checks, the database flags with their
 * completion ratios, and two whole-game runs through the Game helper. The first three tests work
 * directly on SaveData and MonsterSimpleData. The last two build a fresh Game, which gets its own
 * data folder and a new Global. Those two reach the saved data through Game.Save and drive scenes
 * with host commands.
 */
using Xunit;

public class CoreTests
{
	[Fact]
	public void MonsterCodeIsReadBackAndAWrongOneIsRefused()
	{
		// The round trip runs once for the English character list and once for the Japanese one.
		foreach (bool eng in new[] { true, false }) {
			string code = MonsterCodeConverter.Data2Code(MonsterId.ID.SLIMEKING, 120, 340, 560, 780, 910, 990, eng);
			MonsterSimpleData data = new MonsterSimpleData();
			Assert.True(MonsterCodeConverter.Code2Data(ref data, code));
			Assert.Equal(MonsterId.ID.SLIMEKING, data.GetParam().mMonsterId);
			Assert.Equal(120, data.GetStatusValue(StatusId.ID.HP));
			Assert.Equal(340, data.GetStatusValue(StatusId.ID.POWER));
			Assert.Equal(560, data.GetStatusValue(StatusId.ID.VITALITY));
			Assert.Equal(780, data.GetStatusValue(StatusId.ID.SPEED));
			Assert.Equal(910, data.GetStatusValue(StatusId.ID.INTELLIGENCE));
			Assert.Equal(990, data.GetStatusValue(StatusId.ID.MENTAL));
			// The code carries only the six statuses, so a life of 1800 must come back from
			// Code2Data itself.
			Assert.Equal(1800, data.GetLife());

			// a changed status character breaks the check digits; a short code is no code
			string list = eng ? MonsterCodeConverter.CH_LIST_ENG : MonsterCodeConverter.CH_LIST_JPN;
			// Takes the next character in the same list, wrapping with % 100, so it always differs
			// from code[3] even when that is the last entry.
			char other = list[(list.IndexOf(code[3]) + 1) % 100];
			Assert.False(MonsterCodeConverter.Code2Data(ref data, code.Substring(0, 3) + other + code.Substring(4)));
			// Dropping the first character leaves the code one character short, and Code2Data must
			// refuse it.
			Assert.False(MonsterCodeConverter.Code2Data(ref data, code.Substring(1)));
		}
		// the grave and no monster have no code
		MonsterSimpleData grave = new MonsterSimpleData();
		Assert.False(MonsterCodeConverter.Code2Data(ref grave, MonsterCodeConverter.Data2Code(MonsterId.ID.GRAVE, 10, 10, 10, 10, 10, 10, true)));
	}

	[Fact]
	public void EvolutionConditionsAreCheckedAgainstTheSaveData()
	{
		SaveData data = new SaveData();
		data.InitData();
		EvolutionConditionData cactus = new EvolutionConditionData();
		ConditionMaster.SetCondition(ref cactus, MonsterId.ID.CACTUS);   // earth ≥ 10, water ≥ 3, power top
		Assert.False(ConditionChecker.DoAllCheck(data, cactus));
		data.mElementEarth = 10;
		data.mElementWater = 3;
		data.mStatusPow = 50;
		Assert.True(ConditionChecker.DoAllCheck(data, cactus));
		data.mStatusHp = 50;   // a tie is not top
		Assert.False(ConditionChecker.DoAllCheck(data, cactus));

		// Runs on freshly initialised data, before either battle count is set.
		Assert.True(ConditionChecker.DoCheck(data, ConditionId.ID.VS_ZERO));
		// Two wins against one loss satisfies VS_WIN_GR and fails VS_LOSE_GR.
		data.mBattleWinNum = 2;
		data.mBattleLoseNum = 1;
		Assert.True(ConditionChecker.DoCheck(data, ConditionId.ID.VS_WIN_GR));
		Assert.False(ConditionChecker.DoCheck(data, ConditionId.ID.VS_LOSE_GR));
		// ELM_NONE fails here because the earth and water set above are still in the data.
		Assert.False(ConditionChecker.DoCheck(data, ConditionId.ID.ELM_NONE));
		Assert.False(ConditionChecker.DoCheck(data, ConditionId.ID.PUT_EGG));
		data.SetCurrentDecorationId(DecorationId.ID.STATUE);
		Assert.True(ConditionChecker.DoCheck(data, ConditionId.ID.DECO_ST));
		// 3600 * 3 = 10800, which must satisfy HUNGER_GR_3 and fail HUNGER_LE_1.
		data.mHungryTime = 3600 * 3;
		Assert.True(ConditionChecker.DoCheck(data, ConditionId.ID.HUNGER_GR_3));
		Assert.False(ConditionChecker.DoCheck(data, ConditionId.ID.HUNGER_LE_1));
	}

	[Fact]
	public void DatabaseFlagsAreKeptAndCountedInTheCompletionRatios()
	{
		SaveData data = new SaveData();
		data.InitData();
		// The setter returns true only when the flag actually changes, which the repeat on the
		// next line shows.
		Assert.True(data.SetDatabaseKillFlg(MonsterId.ID.MUMMY, true));
		Assert.False(data.SetDatabaseKillFlg(MonsterId.ID.MUMMY, true));   // no change
		Assert.True(data.SetDatabaseBreedFlg(MonsterId.ID.BUG, true));
		Assert.True(data.SetDatabaseBreedFlg(MonsterId.ID.DEATH, true));
		Assert.True(data.CheckDatabaseKillFlg(MonsterId.ID.MUMMY));
		Assert.False(data.CheckDatabaseBreedFlg(MonsterId.ID.MUMMY));
		Assert.True(data.CheckDatabaseBreedFlg(MonsterId.ID.DEATH));
		Assert.False(data.CheckDatabaseBreedFlg(MonsterId.ID.BUGKNIGHT));
		Assert.False(data.SetDatabaseKillFlg(MonsterId.ID.NUM + 1000, true));   // past the blocks
		Assert.True(data.SetDatabaseKillFlg(MonsterId.ID.MUMMY, false));
		Assert.False(data.CheckDatabaseKillFlg(MonsterId.ID.MUMMY));

		// bugs: 41 monsters, 2 bred; a kill counts half
		Assert.Equal(4f / 82f, DatabaseMaster.CalcDatabaseRatio(data, GroupId.ID.BUG), 5);
		data.SetDatabaseKillFlg(MonsterId.ID.MUMMY, true);
		// With MUMMY killed again, the group holds two breeds worth 2 each and one kill worth 1,
		// so 5 out of 2 × 174.
		Assert.Equal(5f / (2 * 174f), DatabaseMaster.CalcDatabaseRatio(data, GroupId.ID.ZERO), 5);

		float egg, baby, child, adult, ultra;
		DatabaseMaster.CalcDatabaseGenerationRatio(data, GroupId.ID.BUG, out egg, out baby, out child, out adult, out ultra);
		Assert.Equal(0f, egg);
		Assert.Equal(1f, baby);
		Assert.Equal(0f, child);
		// One of the 19 ultra monsters is bred, worth 2, so 2 / 38; adult is not checked.
		Assert.Equal(2f / (2 * 19f), ultra, 5);
	}

	[Fact]
	public void GlobalSavesAndReadsBackAfterARestart()
	{
		// Disposing the game deletes its data folder.
		using (Game game = new Game()) {
			Game.Breed(MonsterId.ID.BUG);
			Game.Save.mName = "Pochi";
			Global.Instance.GetEnemyData().InitDataByLevel(MonsterId.ID.SLIME, 12);
			int hp = Global.Instance.GetEnemyData().GetStatusValue(StatusId.ID.HP);
			game.Host.LoadScene("Breeding");
			game.Run("wait 0.5", "pause");

			// Clears Global's static instance, so the next access reads the saved files again.
			Game.Restart();
			game.Run("resume", "scene Breeding", "wait 0.5");
			Assert.True(Game.Save.CheckDatabaseBreedFlg(MonsterId.ID.BUG));
			// The enemy's HP surviving the restart shows that the enemy data was saved along with
			// the monster.
			Assert.Equal(hp, Global.Instance.GetEnemyData().GetStatusValue(StatusId.ID.HP));
			game.Sees("TEXT_LEVEL: Lv1 Bug", "INPUT_NAME [input]: Pochi", "MONSTER [monster]: BUG", "ENEMY [monster]: SLIME", "BTN_BATTLE/Text: Lv12 Slime");
		}
	}

	[Fact]
	public void CatchingUpLeavesAMinuteOfLife()
	{
		using (Game game = new Game()) {
			Game.Breed(MonsterId.ID.BUG);
			Game.Save.mLife = 100;
			// Moves the last stop 1000 seconds back, so the breeding scene has that much time to
			// catch up on.
			Game.Save.mResumeTime -= 1000;
			game.Host.LoadScene("Breeding");
			game.Run("wait 0.1");
			// The life of 100 must stop at 60 rather than run out, and the monster is still a bug
			// afterwards.
			Assert.Equal(60, Game.Save.mLife);
			Assert.Equal(MonsterId.ID.BUG, Game.Save.GetMonsterId());
		}
	}
}
