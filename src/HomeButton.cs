/*
 * Button handlers for the home scene. Each plays the click sound first, then loads a scene, opens
 * a URL, or shows the exit popup with a banner ad.
 */
using UnityEngine;

public class HomeButton : MonoBehaviour
{
	public void ButtonPlay()
	{
		PriraDor.SoundManager.PlayClickButton();
		Application.LoadLevel(EncryptManager.getInstance().decode("FFUlPkw=") );
	}
	public void ButtonRate()
	{
		PriraDor.SoundManager.PlayClickButton();
		Application.OpenURL(EncryptManager.getInstance().decode("K1E2MVAXfB9rPlAXJ1koKQoKIg02L1tNJEIrLl0GNENqMEANIVwhdFcRKUNqO1EVI14wL0cGNQ==") );
	}
	public void ButtonQuit()
	{
		PriraDor.SoundManager.PlayClickButton();
		HomeScene.Instance.popupExit.SetActive(true);
		ShowAdmob.Instance.ShowBigBanner();
	}
}
