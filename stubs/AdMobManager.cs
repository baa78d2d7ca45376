// Stand-in for the AdMob interstitial wrapper (an ad service): it never has an interstitial loaded.
public class AdMobManager
{
	private static AdMobManager mInstance;

	public static AdMobManager Instance
	{
		get {
			if (mInstance == null) {
				mInstance = new AdMobManager();
			}
			return mInstance;
		}
	}

	public bool IsLoadedInterstitial()
	{
		return false;
	}

	public void ShowInterstitial()
	{
	}

	public void LoadInterstitial(int count)
	{
	}
}
