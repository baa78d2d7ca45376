public class InitialValue
{
	// 音量（VolumePanelの目盛り）
	public const int BGM_VOLUME = 5;
	public const int SE_VOLUME  = 5;
	// 色（1RRRGGGBBB）
	public const int BOARD_COLOR      = 1000128255;
	/// <summary>
	/// The largest such value, 1255255255, still fits under int.MaxValue, 2147483647.
	/// </summary>
	public const int BOARD_FONT_COLOR = 1255255255;
}
