/*
 * Handlers for the reset and pause buttons that act on shared MainScene state.
 */
using UnityEngine;

public class MainButton : MonoBehaviour
{
	public void Btn_Reset(tk2dButton button_)
	{
		PriraDor.SoundManager.PlayClickButton();
		// Reloads a scene whose name is decoded at runtime.
		Application.LoadLevel(EncryptManager.getInstance ().decode ("C1EtNA=="));
	}

	public void ButtonPause()
	{
		// The sound is paused before the guard is checked, so this happens even when the guard
		// refuses the click.
		PriraDor.SoundManager.Pause();
		if (MainScene.Instance.isStopClick == false)
		{
			MainScene.Instance.popupPause.SetActive(true);
            MainScene.Instance.moveButton_Parent.SetActive(false);
			MainScene.Instance.isStopClick = true;
			// With timeScale at 0, WaitForSeconds coroutines such as the level timer also stop.
			Time.timeScale = 0;
		}
	}
}
