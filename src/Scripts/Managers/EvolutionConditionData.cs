/// <summary>
/// Holds up to three evolution condition ids, with ZERO meaning none. The parameterless constructor
/// sets all three to ZERO, and IsNoCondition is true only when all three are ZERO.
/// </summary>
public class EvolutionConditionData
{
	public ConditionId.ID mCondition1;
	public ConditionId.ID mCondition2;
	public ConditionId.ID mCondition3;

	public EvolutionConditionData()
	{
		ResetData();
	}

	public EvolutionConditionData(ConditionId.ID condition1, ConditionId.ID condition2, ConditionId.ID condition3)
	{
		mCondition1 = condition1;
		mCondition2 = condition2;
		mCondition3 = condition3;
	}

	public void ResetData()
	{
		mCondition1 = ConditionId.ID.ZERO;
		mCondition2 = ConditionId.ID.ZERO;
		mCondition3 = ConditionId.ID.ZERO;
	}

	// 条件が一つも無いか
	public bool IsNoCondition()
	{
		return mCondition1 == ConditionId.ID.ZERO
			&& mCondition2 == ConditionId.ID.ZERO
			&& mCondition3 == ConditionId.ID.ZERO;
	}
}
