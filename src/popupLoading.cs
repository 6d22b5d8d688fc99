/*
 * Shows a level label, then hides itself after a short timed loop and gives control back to
 * MainScene.
 */
using UnityEngine;
using System.Collections;
using PriraDor;

public class popupLoading : MonoBehaviour {
	private float timeLoading;
	private float timeLoadingMax = 8f;
	public UISprite sLoading;
	public UILabel lLoading;
	private int phantramLoad;
	// Use this for initialization
	void Start () {
		lLoading.text = EncryptManager.getInstance().decode("ClUyP1lD") + GameContex.curLevel + EncryptManager.getInstance().decode("Zh5qdA==");
		// Starts the coroutine by its name string, so the decoded name must match a coroutine
		// method on this component.
		StartCoroutine (EncryptManager.getInstance().decode("BVglNFIGElkpP3kMJ1QtNFI="));
	}

	IEnumerator ChangeTimeLoading() {
		timeLoading = 0;
		while (true) {
			yield return new WaitForSeconds (0.1f);
			// Adds 0.68 per 0.1 s wait, so it reaches 8 on the twelfth tick (8.16), roughly 1.2
			// seconds in all.
			timeLoading +=0.68f;
			if (timeLoading >= timeLoadingMax) {
				gameObject.SetActive (false);
				MainScene.Instance.isStopClick = false;
				MainScene.Instance.moveButton_Parent.SetActive (true);
				break;
			}
		}
	}
}
