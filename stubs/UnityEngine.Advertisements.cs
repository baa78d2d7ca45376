// Stand-in for Unity Ads (an ad service): its ad is always ready and shows nothing.
namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		public static bool IsReady()
		{
			return true;
		}

		public static void Show()
		{
		}
	}
}
