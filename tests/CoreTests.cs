using System.IO;
using Xunit;

public class CoreTests
{
	[Fact]
	public void MonsterCodeIsReadBackAndAWrongOneIsRefused()
	{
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
			Assert.Equal(1800, data.GetLife());

			// a changed status character breaks the check digits; a short code is no code
			string list = eng ? MonsterCodeConverter.CH_LIST_ENG : MonsterCodeConverter.CH_LIST_JPN;
			char other = list[(list.IndexOf(code[3]) + 1) % 100];
			Assert.False(MonsterCodeConverter.Code2Data(ref data, code.Substring(0, 3) + other + code.Substring(4)));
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

		Assert.True(ConditionChecker.DoCheck(data, ConditionId.ID.VS_ZERO));
		data.mBattleWinNum = 2;
		data.mBattleLoseNum = 1;
		Assert.True(ConditionChecker.DoCheck(data, ConditionId.ID.VS_WIN_GR));
		Assert.False(ConditionChecker.DoCheck(data, ConditionId.ID.VS_LOSE_GR));
		Assert.False(ConditionChecker.DoCheck(data, ConditionId.ID.ELM_NONE));
		Assert.False(ConditionChecker.DoCheck(data, ConditionId.ID.PUT_EGG));
		data.SetCurrentDecorationId(DecorationId.ID.STATUE);
		Assert.True(ConditionChecker.DoCheck(data, ConditionId.ID.DECO_ST));
		data.mHungryTime = 3600 * 3;
		Assert.True(ConditionChecker.DoCheck(data, ConditionId.ID.HUNGER_GR_3));
		Assert.False(ConditionChecker.DoCheck(data, ConditionId.ID.HUNGER_LE_1));

		EvolutionConditionData none = new EvolutionConditionData();
		ConditionMaster.SetCondition(ref none, MonsterId.ID.BUG);
		Assert.True(none.IsNoCondition());
		ConditionMaster.SetCondition(ref cactus, MonsterId.ID.NUM);
		Assert.True(cactus.IsNoCondition());
	}

	[Fact]
	public void DatabaseFlagsAreKeptAndCountedInTheCompletionRatios()
	{
		SaveData data = new SaveData();
		data.InitData();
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
		Assert.Equal(5f / (2 * 174f), DatabaseMaster.CalcDatabaseRatio(data, GroupId.ID.ZERO), 5);

		float egg, baby, child, adult, ultra;
		DatabaseMaster.CalcDatabaseGenerationRatio(data, GroupId.ID.BUG, out egg, out baby, out child, out adult, out ultra);
		Assert.Equal(0f, egg);
		Assert.Equal(1f, baby);
		Assert.Equal(0f, child);
		Assert.Equal(2f / (2 * 19f), ultra, 5);
	}

	[Fact]
	public void GlobalSavesAndReadsBackAfterARestart()
	{
		using (Game game = new Game()) {
			Global global = Global.Instance;
			global.ChangeMonster(MonsterId.ID.BUG, true);
			global.GetSaveData().mName = "Pochi";
			global.GetSaveData().SetDatabaseBreedFlg(MonsterId.ID.BUG, true);
			global.GetEnemyData().InitDataByLevel(MonsterId.ID.SLIME, 12);
			int hp = global.GetEnemyData().GetStatusValue(StatusId.ID.HP);
			for (int i = 0; i < GraveData.GRAVE_MAX + 5; i++) {
				global.GetGraveData().AddGraveData("grave" + i);
			}
			global.SaveGraveData();
			global.ChangeBoardColor(1010020030, true);   // saves everything

			Game.Restart();
			Global again = Global.Instance;
			Assert.NotSame(global, again);
			Assert.Equal(MonsterId.ID.BUG, again.GetMonsterParam().mMonsterId);
			Assert.Equal(3600, again.GetSaveData().mLife);
			Assert.Equal("Pochi", again.GetSaveData().mName);
			Assert.True(again.GetSaveData().CheckDatabaseBreedFlg(MonsterId.ID.BUG));
			Assert.Equal(MonsterId.ID.SLIME, again.GetEnemyData().GetParam().mMonsterId);
			Assert.Equal(1800, again.GetEnemyData().GetLife());
			Assert.Equal(hp, again.GetEnemyData().GetStatusValue(StatusId.ID.HP));
			Assert.Equal("grave104", again.GetGraveData().GetData(0));
			Assert.Equal("grave5", again.GetGraveData().GetData(GraveData.GRAVE_MAX - 1));
			Assert.Equal(string.Empty, again.GetGraveData().GetData(GraveData.GRAVE_MAX));
			Assert.Equal(20f / 255f, again.GetBoardColor().g, 4);
			Assert.True(File.Exists(Path.Combine(game.DataPath, "SaveData.xml")));
		}
	}

	[Fact]
	public void ABirthStartsFreshFromAnEggButAnEvolutionKeepsTheCare()
	{
		using (Game game = new Game()) {
			Game.Breed(MonsterId.ID.BUG);
			Game.Save.mStatusPow = 300;
			Game.Save.mWeight = 70;
			Global.Instance.ChangeMonster(MonsterId.ID.FATBUG, true);   // evolution
			Assert.Equal(300, Game.Save.mStatusPow);
			Assert.Equal(70, Game.Save.mWeight);
			Assert.Equal(36000, Game.Save.mLife);
			Global.Instance.ChangeMonster(MonsterId.ID.BUGEGG, true);   // a new egg
			Assert.Equal(StatusInital.LOWEST_VALUE, Game.Save.mStatusPow);
			Assert.Equal(180, Game.Save.mLife);
			Global.Instance.ChangeMonster(MonsterId.ID.ZERO, false);   // released: the rest stays
			Assert.Equal(180, Game.Save.mLife);
			Assert.True(Global.Instance.GetMonsterParam().IsEgg());
		}
	}

	[Fact]
	public void CatchingUpLeavesAMinuteOfLife()
	{
		using (Game game = new Game()) {
			Game.Breed(MonsterId.ID.BUG);
			Game.Save.mLife = 100;
			Game.Save.mResumeTime -= 1000;
			game.Host.LoadScene("Breeding");
			game.Run("wait 0.1");
			Assert.Equal(60, Game.Save.mLife);
			Assert.Equal(MonsterId.ID.BUG, Game.Save.GetMonsterId());
		}
	}
}
