/// <summary>
/// Stat ids with ZERO first; NUM's value equals the members before it.
/// </summary>
public class StatusId {

	public enum ID
	{
		ZERO,
		HP,
		POWER,
		INTELLIGENCE,
		VITALITY,
		MENTAL,
		SPEED,
		NUM
	}
}
