/*
 * Shows Unity Ads videos and reports their outcome to MainScene, which opens or closes its ads
 * popup.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class ShowUnityads : MonoBehaviour {
	private static ShowUnityads mInstance = null;
	/// <summary>
	/// Finds the component in the scene on first use; this returns null if no ShowUnityads exists.
	/// </summary>
	public static ShowUnityads Instance {
		get {
			if (mInstance == null) {
				mInstance = FindObjectOfType<ShowUnityads> ();
			}
			return mInstance;
		}
	}
	public void ShowRewardedAd() {
		// Uses a named placement, and shows nothing if that placement is not ready.
		if (Advertisement.IsReady (EncryptManager.getInstance ().decode ("NFUzO0cHI1QSM1EGKQ=="))) {
			var options = new ShowOptions { resultCallback = HandleShowResult };
			Advertisement.Show (EncryptManager.getInstance().decode("NFUzO0cHI1QSM1EGKQ=="), options);
		}
	}
	/// <summary>
	/// Only sets MainScene's flag from the readiness of the default placement and shows nothing
	/// itself.
	/// </summary>
	public void RequestUnityAds() {
		if (Advertisement.IsReady ()) {
			MainScene.Instance.isShowPopupUnityAds = true;
		} else
			MainScene.Instance.isShowPopupUnityAds = false;
	}
	public void ShowUnityAds() {
		if (Advertisement.IsReady()) {
			var options = new ShowOptions { resultCallback = HandleShowResult };
			// A null placement id, unlike the named one in ShowRewardedAd.
			Advertisement.Show(null, options);
		}
	}
	/// <summary>
	/// Finished and Skipped both close MainScene's ads popup. Failed only logs an error, so the
	/// popup stays open.
	/// </summary>
	private void HandleShowResult(ShowResult result) {
		switch (result) {
		case ShowResult.Finished:
			Debug.Log (EncryptManager.getInstance().decode("ElghelQHZkclKRUQM1MnP0YQIEUoNkxDNVgrLVtN"));
			MainScene.Instance.ClosePopupUnityAds ();
			break;
		case ShowResult.Skipped:
			Debug.Log (EncryptManager.getInstance().decode("ElghelQHZkclKRUQLVk0KlAHZlIhPFoRIxA2P1QALlkqPRUXLlVkP1sHaA=="));
				MainScene.Instance.ClosePopupUnityAds ();
			break;
		case ShowResult.Failed:
			Debug.LogError (EncryptManager.getInstance().decode("ElghelQHZlYlM1kGIhAwNRUBIxA3MloUKB4="));
			break;
		}
	}
}
