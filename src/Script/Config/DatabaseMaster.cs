/*
 * Computes how complete the monster database is, as fractions from 0 to 1, using the per-monster
 * breed and kill flags in SaveData. Both methods walk every MonsterId value except ZERO, GRAVE and
 * NUM. They keep only monsters in the target group, unless the target is GroupId.ID.ZERO, which
 * counts every group. A bred monster scores 2 of 2 points, and a monster that was only killed
 * scores 1.
 */
using UnityEngine;

public class DatabaseMaster {
	//主にConfigクラス用ですが酒場からでも呼んでいいかも？
	public static float CalcDatabaseRatio(SaveData sd, GroupId.ID targetGroupId) {
		// Each counted monster adds 2 to the maximum. For example, three monsters with one bred,
		// one only killed and one unseen give 3 of 6, so the method returns 0.5.
		int mMaxFlg = 0;
		int mFlg = 0;
		foreach (MonsterId.ID id in System.Enum.GetValues(typeof(MonsterId.ID))) {
			if (id == MonsterId.ID.ZERO || id == MonsterId.ID.GRAVE || id == MonsterId.ID.NUM) {
				continue;
			}
			if(targetGroupId != GroupId.ID.ZERO) {
				if(targetGroupId != GroupId.GetGroupId(id)) {
					continue;
				}
			}
			mMaxFlg += 2;
			if(sd.CheckDatabaseBreedFlg(id)){
				mFlg += 2;
			}else if(sd.CheckDatabaseKillFlg(id)){
				mFlg += 1;
			}
		}
		// When no monster matched the group, this returns 0 instead of dividing by zero.
		if(mMaxFlg > 0) {
			return (float)mFlg / mMaxFlg;
		}
		return 0.0f;
	}

	/// <summary>
	/// Splits the same score by generation. eggRatio and babyRatio are not averaged: each matching
	/// monster with a flag overwrites them, so the last such monster in enum order sets 1.0 or 0.5.
	/// </summary>
	public static void CalcDatabaseGenerationRatio(SaveData sd, GroupId.ID targetGroupId,
	                                               out float eggRatio, out float babyRatio, out float childRatio, out float adultRatio, out float ultraRatio) {
		eggRatio = 0.0f;
		babyRatio = 0.0f;
		//child等は判定にgenerationを使ってるのでそれはカウント必要
		int mMaxFlg01 = 0;
		int mFlg01 = 0;
		int mMaxFlg02 = 0;
		int mFlg02 = 0;
		int mMaxFlg03 = 0;
		int mFlg03 = 0;

		// One instance is refilled by SetParam for each id before mGenerationId is read.
		// Generations outside the five cases are not counted anywhere.
		MonsterParamData mpd = new MonsterParamData();
		foreach (MonsterId.ID id in System.Enum.GetValues(typeof(MonsterId.ID))) {
			if (id == MonsterId.ID.ZERO || id == MonsterId.ID.GRAVE || id == MonsterId.ID.NUM) {
				continue;
			}
			if(targetGroupId != GroupId.ID.ZERO) {
				if(targetGroupId != GroupId.GetGroupId(id)) {
					continue;
				}
			}
			MonsterParamMaster.SetParam(ref mpd, id);
			switch(mpd.mGenerationId) {
				case GenerationId.ID.EGG:
					if (sd.CheckDatabaseBreedFlg(id)){
						eggRatio = 1.0f;
					} else if (sd.CheckDatabaseKillFlg(id)){
						eggRatio = 0.5f;
					}
					break;
				case GenerationId.ID.BABY:
					if (sd.CheckDatabaseBreedFlg(id)){
						babyRatio = 1.0f;
					} else if (sd.CheckDatabaseKillFlg(id)){
						babyRatio = 0.5f;
					}
					break;
				case GenerationId.ID.CHILD:
					mMaxFlg01 += 2;
					if (sd.CheckDatabaseBreedFlg(id)){
						mFlg01 += 2;
					} else if (sd.CheckDatabaseKillFlg(id)){
						mFlg01 += 1;
					}
					break;
				case GenerationId.ID.ADULT:
					mMaxFlg02 += 2;
					if (sd.CheckDatabaseBreedFlg(id)){
						mFlg02 += 2;
					} else if (sd.CheckDatabaseKillFlg(id)){
						mFlg02 += 1;
					}
					break;
				case GenerationId.ID.ULTRA:
					mMaxFlg03 += 2;
					if (sd.CheckDatabaseBreedFlg(id)){
						mFlg03 += 2;
					} else if (sd.CheckDatabaseKillFlg(id)){
						mFlg03 += 1;
					}
					break;
			}
		}
		childRatio = mMaxFlg01 > 0 ? (float)mFlg01/mMaxFlg01 : 0.0f;
		adultRatio = mMaxFlg02 > 0 ? (float)mFlg02/mMaxFlg02 : 0.0f;
		ultraRatio = mMaxFlg03 > 0 ? (float)mFlg03/mMaxFlg03 : 0.0f;
	}
}
