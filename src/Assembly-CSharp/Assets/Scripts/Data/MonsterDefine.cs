/// <summary>
/// Packed values start at 1000000000 and must stay under 2147483647.
/// </summary>
public class MonsterDefine
{
	// 敵データを数値に詰めるときの先頭の1
	public const int HEADER = 1000000000;
}
