using UnityEngine;
using GoogleMobileAds.Api;

/// <summary>
/// Interstitial ads: one is asked for at level start and shown before a scene load once loaded.
/// </summary>
public class ShowAdmob : MonoBehaviour
{
	private static ShowAdmob mInstance = null;
	public static ShowAdmob Instance
	{
		get
		{
			if (mInstance == null)
				mInstance = FindObjectOfType<ShowAdmob>();
			return mInstance;
		}
	}

	private InterstitialAd interstitial;

	public void RequestShowBigBanner()
	{
		interstitial = new InterstitialAd();
		interstitial.LoadAd();
	}

	public void ShowBigBanner()
	{
		if (interstitial != null && interstitial.IsLoaded())
			interstitial.Show();
	}
}
