/// <summary>
/// Plain record of one monster form's parameters: generation, element, whether it flies, maximum
/// life, capacities and weight, six growth ratios and two attack ids. The empty constructor zeroes
/// everything through InitData. The full constructor sets every field except mMonsterId, which
/// stays ZERO. InitData clears the parameters but keeps mMonsterId. MonsterParamMaster.SetParam
/// refills instances by ref for Global and Monster.
/// </summary>
public class MonsterParamData
{
	/// <summary>
	/// Neither constructor nor InitData assigns this field.
	/// </summary>
	public MonsterId.ID mMonsterId = MonsterId.ID.ZERO;
	public GenerationId.ID mGenerationId;
	public ElementalId.ID mElementalId;
	public bool mFlyFlg;
	public int mMaxLife;
	public int mStomachSize;
	public int mMinWeight;
	public int mEnergyTankSize;
	public int mShitTankSize;
	public int mGrowRatioHp;
	public int mGrowRatioPow;
	public int mGrowRatioInt;
	public int mGrowRatioVit;
	public int mGrowRatioMen;
	public int mGrowRatioSpd;
	public AttackId.ID mAttackPhysical;
	public AttackId.ID mAttackMagic;



	public MonsterParamData()
	{
		InitData();
	}

	public MonsterParamData(GenerationId.ID generationId, ElementalId.ID elementalId, bool flyFlg, int maxLife,
		int stomachSize, int minWeight, int energyTankSize, int shitTankSize,
		int growRatioHp, int growRatioPow, int growRatioInt, int growRatioVit, int growRatioMen, int growRatioSpd,
		AttackId.ID attackPhysical, AttackId.ID attackMagic)
	{
		mGenerationId   = generationId;
		mElementalId    = elementalId;
		mFlyFlg         = flyFlg;
		mMaxLife        = maxLife;
		mStomachSize    = stomachSize;
		mMinWeight      = minWeight;
		mEnergyTankSize = energyTankSize;
		mShitTankSize   = shitTankSize;
		mGrowRatioHp    = growRatioHp;
		mGrowRatioPow   = growRatioPow;
		mGrowRatioInt   = growRatioInt;
		mGrowRatioVit   = growRatioVit;
		mGrowRatioMen   = growRatioMen;
		mGrowRatioSpd   = growRatioSpd;
		mAttackPhysical = attackPhysical;
		mAttackMagic    = attackMagic;
	}

	// IDはそのままで、パラメータを空にする
	public void InitData()
	{
		mGenerationId   = GenerationId.ID.ZERO;
		mElementalId    = ElementalId.ID.NORMAL;
		mFlyFlg         = false;
		mMaxLife        = 0;
		mStomachSize    = 0;
		mMinWeight      = 0;
		mEnergyTankSize = 0;
		mShitTankSize   = 0;
		mGrowRatioHp    = 0;
		mGrowRatioPow   = 0;
		mGrowRatioInt   = 0;
		mGrowRatioVit   = 0;
		mGrowRatioMen   = 0;
		mGrowRatioSpd   = 0;
		mAttackPhysical = AttackId.ID.ZERO;
		mAttackMagic    = AttackId.ID.ZERO;
	}

	public bool IsEgg()
	{
		// Only the EGG generation counts as an egg; ZERO, the cleared value, does not.
		return mGenerationId == GenerationId.ID.EGG;
	}

	public int CalcSumGrowRatio()
	{
		// Ratios 1, 2, 3, 0, 0, 0 sum to 6.
		return mGrowRatioHp + mGrowRatioPow + mGrowRatioInt + mGrowRatioVit + mGrowRatioMen + mGrowRatioSpd;
	}
}
