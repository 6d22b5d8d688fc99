// Stand-in for the AdMob interstitial under ShowAdmob: no ad network is reached; whether the
// network has an ad to give is set by the example or a test, and the ads shown are counted.
namespace GoogleMobileAds.Api
{
	public class InterstitialAd
	{
		public static bool fill;
		public static int shown;
		bool loaded;

		public void LoadAd()
		{
			loaded = fill;
		}

		public bool IsLoaded()
		{
			return loaded;
		}

		public void Show()
		{
			if (loaded)
				shown++;
			loaded = false;
		}
	}
}
