/*
 * Serializable record of the state kept between sessions: play counters, settings, the current
 * field and decoration, the raised monster's stats and timers, a cached enemy in packed form, and
 * two database flag arrays. InitData resets the whole record, and it calls InitMonsterData, which
 * resets only the monster part. The kill and breed arrays store one bit per monster id, grouped
 * into int blocks. The Get*Value methods create or enlarge these arrays when they are read, so the
 * Set and Check methods still work on a record loaded with missing or shorter arrays.
 */
using System;

[Serializable()]
public class SaveData
{
	public int mPlayTime;
	public int mTapNum;
	
	public bool mFullScreenFlg;
	public int mBgmVolume;
	public int mSeVolume;

	public int mBoardColorValue;
	public int mFontColorValue;

	public int mResumeTime;
	public int mLastMovieAdTime;
	public int mTimeSkipBonus;

	// 共通データ
	public int mCurrentFieldId;
	public int mCurrentDecorationId;

	// モンスターステータス
	public int mMonsterId;
	public string mName;

	public int mLife;

	public int mWeight;
	public int mStomach;
	public int mEnergy;
	public int mShit; // うんちの数
	public int mStatusHp;
	public int mStatusPow;
	public int mStatusInt;
	public int mStatusVit;
	public int mStatusMen;
	public int mStatusSpd;
	public int mElementFire;
	public int mElementWater;
	public int mElementEarth;
	
	public int mAmActionNum;
	public int mPmActionNum;
	
	public int mBattleWinNum;
	public int mBattleLoseNum;

	public int mHungryTime;
	public int mEnergyMaxTime;
	public int mPooTime;

	// 敵データキャッシュ
	public int mEnemyWaitTime;
	/// <summary>
	/// These three ints use the digit layout of MonsterSimpleData.CalcDataValue1 to 3, which
	/// InitDataByValue reads.
	/// </summary>
	public int mEnemyDataValue1; // id * 1000000 + life
	public int mEnemyDataValue2; // hp, pow, int
	public int mEnemyDataValue3; // vit, men, spd

	// 図鑑データ
	public int[] mDatabaseKillArray;
	/// <summary>
	/// Each int is a block of per-monster bits, indexed by id / DATABASE_BLOCK_SIZE. The arrays may
	/// be null or shorter than DATABASE_BLOCK_NUM after loading until a Get*Value call fixes them.
	/// </summary>
	public int[] mDatabaseBreedArray;





	public SaveData()
	{
	}

	/// <summary>
	/// Resets every field to its starting value. The database arrays are zeroed in place and keep
	/// their length; a null array stays null until GetDatabaseKillValue or GetDatabaseBreedValue
	/// creates it.
	/// </summary>
	public void InitData()
	{
		mPlayTime = 0;
		mTapNum   = 0;
		mFullScreenFlg = true;
		mBgmVolume = InitialValue.BGM_VOLUME;
		mSeVolume  = InitialValue.SE_VOLUME;
		mBoardColorValue = InitialValue.BOARD_COLOR;
		mFontColorValue  = InitialValue.BOARD_FONT_COLOR;

		mResumeTime     = 0;
		mLastMovieAdTime  = 0;
		mTimeSkipBonus  = 0;

		SetCurrentFieldId(FieldId.ID.PLAIN);
		SetCurrentDecorationId(DecorationId.ID.TV);
		
		InitMonsterData();

		// 敵データキャッシュ初期化
		mEnemyWaitTime   = 3600; // 最初は1時間後
		mEnemyDataValue1 = 0; // id * 1000000 + life
		mEnemyDataValue2 = 0; // hp, pow, int
		mEnemyDataValue3 = 0; // vit, men, spd
		
		if (mDatabaseKillArray != null)
		{
			for (int i=0; i<mDatabaseKillArray.Length; i++)
			{
				mDatabaseKillArray[i] = 0;
			}
		}
		if (mDatabaseBreedArray != null)
		{
			for (int i=0; i<mDatabaseBreedArray.Length; i++)
			{
				mDatabaseBreedArray[i] = 0;
			}
		}
	}

	/// <summary>
	/// Resets only the monster part and leaves play counters, settings, the enemy cache and the
	/// database untouched. Life and weight start at 1, not 0.
	/// </summary>
	public void InitMonsterData()
	{
		mMonsterId = (int)MonsterId.ID.ZERO;
		mName      = string.Empty;
		
		mLife  = 1;
		
		mWeight  = 1;
		mStomach = 0;
		mEnergy  = 0;
		mShit    = 0;
		mStatusHp  = StatusInital.LOWEST_VALUE;
		mStatusPow = StatusInital.LOWEST_VALUE;
		mStatusInt = StatusInital.LOWEST_VALUE;
		mStatusVit = StatusInital.LOWEST_VALUE;
		mStatusMen = StatusInital.LOWEST_VALUE;
		mStatusSpd = StatusInital.LOWEST_VALUE;
		mElementFire  = 0;
		mElementWater = 0;
		mElementEarth = 0;
		mAmActionNum = 0;
		mPmActionNum = 0;
		mBattleWinNum  = 0;
		mBattleLoseNum = 0;

		mHungryTime    = 0;
		mEnergyMaxTime = 0;
		mPooTime       = 0;
	}

//--- プレイ時間とプレイ回数
	public void AddPlayTime(int sec)
	{
		// Only the upper end is clamped, at PLAY_TIME_MAX.
		mPlayTime += sec;
		if (mPlayTime > SaveDefine.PLAY_TIME_MAX)
		{
			mPlayTime = SaveDefine.PLAY_TIME_MAX;
		}
	}

	/// <summary>
	/// Tap counts are capped at TAP_NUM_MAX in the same way.
	/// </summary>
	public void AddTapNum(int n)
	{
		mTapNum += n;
		if (mTapNum > SaveDefine.TAP_NUM_MAX)
		{
			mTapNum = SaveDefine.TAP_NUM_MAX;
		}
	}

	public MonsterId.ID GetMonsterId()
	{
		return ((MonsterId.ID)mMonsterId);
	}

	public FieldId.ID GetCurrentFieldId()
	{
		return ((FieldId.ID)mCurrentFieldId);
	}
	public void SetCurrentFieldId(FieldId.ID id)
	{
		mCurrentFieldId = (int)id;
	}
	
	public DecorationId.ID GetCurrentDecorationId()
	{
		return ((DecorationId.ID)mCurrentDecorationId);
	}
	public void SetCurrentDecorationId(DecorationId.ID id)
	{
		mCurrentDecorationId = (int)id;
	}

	/// <summary>
	/// Uses the local clock: hours 0 to 11 count as morning and 12 to 23 as afternoon.
	/// </summary>
	public void CountUpAmPmActionNum()
	{
		if (System.DateTime.Now.Hour < 12)
		{
			mAmActionNum++;
		}
		else
		{
			mPmActionNum++;
		}
	}

	/// <summary>
	/// Before reading, a null array is created with DATABASE_BLOCK_NUM zeroed blocks. A shorter
	/// array is copied into a new full-length one, so old blocks keep their bits and added blocks
	/// start at 0. blockIndex must be below DATABASE_BLOCK_NUM.
	/// </summary>
	public int GetDatabaseKillValue(int blockIndex)
	{
		// 初期化
		if (mDatabaseKillArray == null)
		{
			mDatabaseKillArray = new int[DatabaseDefine.DATABASE_BLOCK_NUM];
			for (int i=0; i<DatabaseDefine.DATABASE_BLOCK_NUM; i++)
			{
				mDatabaseKillArray[i] = 0;
			}
		}
		else if (mDatabaseKillArray.Length < DatabaseDefine.DATABASE_BLOCK_NUM) // データ増量時に旧save配列を変換する
		{
			int[] tmpArray = new int[DatabaseDefine.DATABASE_BLOCK_NUM];
			for (int i=0; i<mDatabaseKillArray.Length; i++)
			{
				tmpArray[i] = mDatabaseKillArray[i];
			}
			mDatabaseKillArray = tmpArray;
		}

		return mDatabaseKillArray[blockIndex];
	}
	/// <summary>
	/// The block index is id / DATABASE_BLOCK_SIZE and the bit is id % DATABASE_BLOCK_SIZE, so the
	/// id 2 * DATABASE_BLOCK_SIZE + 5 lands in block 2, bit 5. Returns true only when the stored
	/// bit actually changes, so setting a set flag or clearing a clear one returns false.
	/// </summary>
	public bool SetDatabaseKillFlg(MonsterId.ID id, bool flg)
	{
		// idを元にブロックを求める
		int intId = (int)id;
		int index = intId / DatabaseDefine.DATABASE_BLOCK_SIZE;
		if (index >= DatabaseDefine.DATABASE_BLOCK_NUM) // id指定が間違っていたのでエラー
		{
			return false;
		}
		// idを元にビットを求める
		int bit   = intId % DatabaseDefine.DATABASE_BLOCK_SIZE;

		// This read must come before the write below, because it also creates or enlarges the
		// array that the write indexes.
		int value = GetDatabaseKillValue(index);

		int newValue = (flg==true) ? (value | (1<<bit)) : (value & ~(1<<bit));
		if (value == newValue) // データに変更が無く更新の必要も無いのでfalseを返す
		{
			return false;
		}

		mDatabaseKillArray[index] = newValue;

		return true;
	}
	/// <summary>
	/// An id past the last block reads as not set, the same as a cleared bit.
	/// </summary>
	public bool CheckDatabaseKillFlg(MonsterId.ID id)
	{
		// idを元にブロックを求める
		int intId = (int)id;
		int index = intId / DatabaseDefine.DATABASE_BLOCK_SIZE;
		if (index >= DatabaseDefine.DATABASE_BLOCK_NUM) // id指定が間違っていたのでエラー
		{
			return false;
		}
		// idを元にビットを求める
		int bit = intId % DatabaseDefine.DATABASE_BLOCK_SIZE;
		
		int value = GetDatabaseKillValue(index);
		
		return ((value & (1<<bit)) == 0) ? false : true;
	}
	/// <summary>
	/// Applies the same creation and enlargement rules as GetDatabaseKillValue to the breed array.
	/// </summary>
	public int GetDatabaseBreedValue(int blockIndex)
	{
		// 初期化
		if (mDatabaseBreedArray == null)
		{
			mDatabaseBreedArray = new int[DatabaseDefine.DATABASE_BLOCK_NUM];
			for (int i=0; i<DatabaseDefine.DATABASE_BLOCK_NUM; i++)
			{
				mDatabaseBreedArray[i] = 0;
			}
		}
		else if (mDatabaseBreedArray.Length < DatabaseDefine.DATABASE_BLOCK_NUM) // データ増量時に旧save配列を変換する
		{
			int[] tmpArray = new int[DatabaseDefine.DATABASE_BLOCK_NUM];
			for (int i=0; i<mDatabaseBreedArray.Length; i++)
			{
				tmpArray[i] = mDatabaseBreedArray[i];
			}
			mDatabaseBreedArray = tmpArray;
		}

		return mDatabaseBreedArray[blockIndex];
	}
	/// <summary>
	/// Mirrors SetDatabaseKillFlg on the breed array, with the same block and bit mapping, and
	/// returns true only on a change.
	/// </summary>
	public bool SetDatabaseBreedFlg(MonsterId.ID id, bool flg)
	{
		// idを元にブロックを求める
		int intId = (int)id;
		int index = intId / DatabaseDefine.DATABASE_BLOCK_SIZE;
		if (index >= DatabaseDefine.DATABASE_BLOCK_NUM) // id指定が間違っていたのでエラー
		{
			return false;
		}
		// idを元にビットを求める
		int bit   = intId % DatabaseDefine.DATABASE_BLOCK_SIZE;
		
		int value = GetDatabaseBreedValue(index);
		
		int newValue = (flg==true) ? (value | (1<<bit)) : (value & ~(1<<bit));
		if (value == newValue) // データに変更が無く更新の必要も無いのでfalseを返す
		{
			return false;
		}
		
		mDatabaseBreedArray[index] = newValue;
		
		return true;
	}
	/// <summary>
	/// Mirrors CheckDatabaseKillFlg on the breed array.
	/// </summary>
	public bool CheckDatabaseBreedFlg(MonsterId.ID id)
	{
		// idを元にブロックを求める
		int intId = (int)id;
		int index = intId / DatabaseDefine.DATABASE_BLOCK_SIZE;
		if (index >= DatabaseDefine.DATABASE_BLOCK_NUM) // id指定が間違っていたのでエラー
		{
			return false;
		}
		// idを元にビットを求める
		int bit = intId % DatabaseDefine.DATABASE_BLOCK_SIZE;
		
		int value = GetDatabaseBreedValue(index);
		
		return ((value & (1<<bit)) == 0) ? false : true;
	}

	/// <summary>
	/// Applies the same formula as MonsterSimpleData.CalcLevel to the saved statuses.
	/// </summary>
	public int CalcLevel()
	{
		int level = (mStatusHp / StatusInital.LOWEST_VALUE) + (mStatusPow / StatusInital.LOWEST_VALUE) +
					(mStatusInt / StatusInital.LOWEST_VALUE) + (mStatusVit / StatusInital.LOWEST_VALUE) + 
					(mStatusMen / StatusInital.LOWEST_VALUE) + (mStatusSpd / StatusInital.LOWEST_VALUE);
		return level - 5;
	}
}
