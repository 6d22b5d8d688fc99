/*
 * New Game resets the shared GameContex progress to its starting values, shows a banner and loads
 * a scene by decoded name.
 */
using UnityEngine;
using PriraDor;

public class popupUnityAds : MonoBehaviour {
	public void ButtonNewGame(){
		SoundManager.PlayClickButton ();
		GameContex.numLifes = 3;
		GameContex.curLevel = 1;
		GameContex.nextLevel = 2;
		GameContex.numScore = 0;
		GameContex.numCoin = 0;
		GameContex.isSupperMario = false;
		GameContex.isShooting = false;
		GameContex.isShield = false;
		ShowAdmob.Instance.ShowBigBanner ();
		Application.LoadLevel (EncryptManager.getInstance().decode("FFUlPkw="));
	}

	public void ShowVideoUnityAds() {
		ShowUnityads.Instance.ShowUnityAds ();
	}
}
