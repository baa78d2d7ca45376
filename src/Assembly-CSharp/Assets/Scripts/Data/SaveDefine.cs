/// <summary>
/// Upper limits for the saved play time and tap count.
/// </summary>
public class SaveDefine
{
	public const int PLAY_TIME_MAX = 999999999;
	public const int TAP_NUM_MAX   = 999999999;
}
