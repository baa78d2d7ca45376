/// <summary>
/// BattleHeader divides by 10, so this lowest value shows as 1.
/// </summary>
public class StatusInital
{
	// ステータスの最低値（表示は値/10）
	public const int LOWEST_VALUE = 10;
}
