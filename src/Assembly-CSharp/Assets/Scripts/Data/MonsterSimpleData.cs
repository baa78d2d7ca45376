/*
 * Holds one monster's species parameters, its remaining life and six status values, and converts
 * them to and from a packed form of three ints. Each Init method first loads the species
 * parameters through MonsterParamMaster.SetParam and then fills life and statuses in one of four
 * ways: with defaults, from three packed ints, from explicit values, or by spreading a level
 * across the species' growth ratios. CalcDataValue1 to 3 write the state into the same digit
 * positions that InitDataByValue reads: three digits per status, six for life and three for the
 * id. CalcLevel and GetMaxStatusValue summarize the statuses.
 */
using UnityEngine;

public class MonsterSimpleData
{
	private MonsterParamData mParam = null;

	private int mLife = 0;

	/// <summary>
	/// Every status starts at StatusInital.LOWEST_VALUE, which is also the unit CalcLevel divides
	/// by and the step InitDataByLevel adds when it redistributes overflow.
	/// </summary>
	private int mStatusHp  = StatusInital.LOWEST_VALUE;
	private int mStatusPow = StatusInital.LOWEST_VALUE;
	private int mStatusInt = StatusInital.LOWEST_VALUE;
	private int mStatusVit = StatusInital.LOWEST_VALUE;
	private int mStatusMen = StatusInital.LOWEST_VALUE;
	private int mStatusSpd = StatusInital.LOWEST_VALUE;



	/// <summary>
	/// The parameter object is created before InitData because SetParam fills it by ref.
	/// </summary>
	public MonsterSimpleData() 
	{
		mParam = new MonsterParamData();
		InitData();
	}

	public void InitData()
	{
		MonsterParamMaster.SetParam(ref mParam, MonsterId.ID.ZERO);
		
		mLife     = 0;
		mStatusHp  = StatusInital.LOWEST_VALUE;
		mStatusPow = StatusInital.LOWEST_VALUE;
		mStatusInt = StatusInital.LOWEST_VALUE;
		mStatusVit = StatusInital.LOWEST_VALUE;
		mStatusMen = StatusInital.LOWEST_VALUE;
		mStatusSpd = StatusInital.LOWEST_VALUE;
	}

	public void InitDataByValue(int val1, int val2, int val3)
	{
		// val1 holds the id in the three digits above the millions and life in the lower six, and
		// the % 1000 drops anything above the id digits. Example: val1 = 12001800 gives id 12 and
		// life 1800.
		MonsterId.ID id = (MonsterId.ID) ((val1 / 1000000) % 1000);
		MonsterParamMaster.SetParam(ref mParam, id);
		
		mLife      = (val1 % 1000000);
		// val2 and val3 each hold three statuses of three decimal digits. For example, val2 =
		// 123456789 yields Hp 123, Pow 456 and Int 789, and val3 is split the same way into Vit,
		// Men and Spd.
		mStatusHp  = (val2 / 1000000) % 1000;
		mStatusPow = (val2 / 1000) % 1000;
		mStatusInt = (val2) % 1000;
		mStatusVit = (val3 / 1000000) % 1000;
		mStatusMen = (val3 / 1000) % 1000;
		mStatusSpd = (val3) % 1000;
	}

	/// <summary>
	/// The parameters list vit before intelligence, and each one is stored in the field of its own
	/// name.
	/// </summary>
	public void InitDataByData(MonsterId.ID id, int life, int hp, int pow, int vit, int intelligence, int men, int spd)
	{
		MonsterParamMaster.SetParam(ref mParam, id);

		mLife      = life;
		mStatusHp  = hp;
		mStatusPow = pow;
		mStatusInt = intelligence;
		mStatusVit = vit;
		mStatusMen = men;
		mStatusSpd = spd;
	}
		
		/// <summary>
		/// Builds a monster of a given level. Life is fixed at 1800, and level * 10 points are
		/// shared among the six statuses in proportion to the species' growth ratios, on top of
		/// LOWEST_VALUE each.
		/// </summary>
		public void InitDataByLevel(MonsterId.ID id, int level)
		{
			MonsterParamMaster.SetParam(ref mParam, id);
			
			mLife = 1800;
		
			// Example: level 30 gives 300 points, and a growth ratio of 2 out of a ratio sum of 6
			// gives (int)(300 * 2 / 6) = 100, plus LOWEST_VALUE. The (int) cast truncates, so the
			// shares can add up to slightly less than the total.
			int ratioSum = mParam.CalcSumGrowRatio();
			float tmpLevel = level * 10f;
			mStatusHp  = (int)(tmpLevel * mParam.mGrowRatioHp  / ratioSum) + StatusInital.LOWEST_VALUE;
			mStatusPow = (int)(tmpLevel * mParam.mGrowRatioPow / ratioSum) + StatusInital.LOWEST_VALUE;
			mStatusInt = (int)(tmpLevel * mParam.mGrowRatioInt / ratioSum) + StatusInital.LOWEST_VALUE;
			mStatusVit = (int)(tmpLevel * mParam.mGrowRatioVit / ratioSum) + StatusInital.LOWEST_VALUE;
			mStatusMen = (int)(tmpLevel * mParam.mGrowRatioMen / ratioSum) + StatusInital.LOWEST_VALUE;
			mStatusSpd = (int)(tmpLevel * mParam.mGrowRatioSpd / ratioSum) + StatusInital.LOWEST_VALUE;
		
			// A status above 999 is clamped to 999, the largest value that fits the three digits
			// each status takes in CalcDataValue2 and 3. The excess over 999 is totalled in
			// sumOver.
			int sumOver = 0;
			if (mStatusHp > 999)
			{
				sumOver += mStatusHp - 999;
				mStatusHp = 999;
			}
			if (mStatusPow > 999)
			{
				sumOver += mStatusPow - 999;
				mStatusPow = 999;
			}
			if (mStatusInt > 999)
			{
				sumOver += mStatusInt - 999;
				mStatusInt = 999;
			}
			if (mStatusVit > 999)
			{
				sumOver += mStatusVit - 999;
				mStatusVit = 999;
			}
			if (mStatusMen > 999)
			{
				sumOver += mStatusMen - 999;
				mStatusMen = 999;
			}
			if (mStatusSpd > 999)
			{
				sumOver += mStatusSpd - 999;
				mStatusSpd = 999;
			}
		
			// The excess is handed back in passes, one for each 60 points of sumOver rounded up,
			// and each pass adds LOWEST_VALUE to every status still under 990. Example: sumOver
			// 130 runs passes at 130, 70 and 10, which makes three passes; with sumOver 0 the loop
			// does not run.
			for (int value=sumOver; value>0; value-=60)
			{
				if (mStatusHp < 990)
				{
					mStatusHp += StatusInital.LOWEST_VALUE;
				}
				if (mStatusPow < 990)
				{
					mStatusPow += StatusInital.LOWEST_VALUE;
				}
				if (mStatusInt < 990)
				{
					mStatusInt += StatusInital.LOWEST_VALUE;
				}
				if (mStatusVit < 990)
				{
					mStatusVit += StatusInital.LOWEST_VALUE;
				}
				if (mStatusMen < 990)
				{
					mStatusMen += StatusInital.LOWEST_VALUE;
				}
				if (mStatusSpd < 990)
				{
					mStatusSpd += StatusInital.LOWEST_VALUE;
				}
			}
		}

	public MonsterParamData GetParam()
	{
		return mParam;
	}

	public int GetLife()
	{
		return mLife;
	}
	/// <summary>
	/// Life is floored at 0 and has no upper bound here, and negative values lower it.
	/// </summary>
	public void AddLife(int value)
	{
		mLife += value;
		if (mLife < 0)
		{
			mLife = 0;
		}
	}

	/// <summary>
	/// Any StatusId.ID value without a case here returns 1.
	/// </summary>
	public int GetStatusValue(StatusId.ID id)
	{
		switch (id)
		{
		case StatusId.ID.HP:
			return mStatusHp;
		case StatusId.ID.POWER:
			return mStatusPow;
		case StatusId.ID.INTELLIGENCE:
			return mStatusInt;
		case StatusId.ID.VITALITY:
			return mStatusVit;
		case StatusId.ID.MENTAL:
			return mStatusMen;
		case StatusId.ID.SPEED:
			return mStatusSpd;
		}
		
		return 1;
	}

	/// <summary>
	/// Walks every member of StatusId.ID, including any that GetStatusValue maps to 1, starting
	/// from 1, so the result is never below 1.
	/// </summary>
	public int GetMaxStatusValue()
	{
		int maxValue = 1;
		foreach (StatusId.ID id in System.Enum.GetValues(typeof(StatusId.ID)))
		{
			int value = GetStatusValue(id);
			if (maxValue < value)
			{
				maxValue = value;
			}
		}
		return maxValue;
	}

	/// <summary>
	/// The level is the sum of each status divided by LOWEST_VALUE with integer division, minus 5.
	/// A monster with all six statuses at LOWEST_VALUE is therefore level 1.
	/// </summary>
	public int CalcLevel()
	{
		int level = (mStatusHp / StatusInital.LOWEST_VALUE) + (mStatusPow / StatusInital.LOWEST_VALUE) +
					(mStatusInt / StatusInital.LOWEST_VALUE) + (mStatusVit / StatusInital.LOWEST_VALUE) + 
					(mStatusMen / StatusInital.LOWEST_VALUE) + (mStatusSpd / StatusInital.LOWEST_VALUE);
		return level - 5;
	}

	/// <summary>
	/// Places the id in the millions and life below it, with MonsterDefine.HEADER added on top.
	/// Life must stay under 1000000 and the id under 1000 for InitDataByValue to read them back
	/// apart.
	/// </summary>
	public int CalcDataValue1()
	{
		return MonsterDefine.HEADER + ((int)mParam.mMonsterId * 1000000) + mLife;
	}

	/// <summary>
	/// Hp, Pow and Int each take three digits, so each must stay between 0 and 999 or it spills
	/// into the neighbouring field. CalcDataValue3 uses the same layout for Vit, Men and Spd.
	/// </summary>
	public int CalcDataValue2()
	{
		return MonsterDefine.HEADER + (mStatusHp * 1000000) + (mStatusPow * 1000) + (mStatusInt);
	}

	public int CalcDataValue3()
	{
		return MonsterDefine.HEADER + (mStatusVit * 1000000) + (mStatusMen * 1000) + (mStatusSpd);
	}
}
