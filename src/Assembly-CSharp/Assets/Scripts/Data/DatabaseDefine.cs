/// <summary>
/// The count rounds up: 70 IDs would need (70 + 31) / 32 = 3 ints.
/// </summary>
public class DatabaseDefine
{
	// intひとつに入るフラグの数
	public const int DATABASE_BLOCK_SIZE = 32;
	// 全モンスター分のフラグが入るintの数
	public const int DATABASE_BLOCK_NUM = ((int)MonsterId.ID.NUM + DATABASE_BLOCK_SIZE - 1) / DATABASE_BLOCK_SIZE;
}
