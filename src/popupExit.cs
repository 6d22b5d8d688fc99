/*
 * Exit-confirmation popup: Yes plays the click sound and quits, and No plays it and hides the
 * popup.
 */
using UnityEngine;
using PriraDor;

public class popupExit : MonoBehaviour {
	// Use this for initialization
	void Start () {
		
	}
	
	public void YesButton(){
		SoundManager.PlayClickButton ();
		Application.Quit ();
	}

	public void NoButton(){
		SoundManager.PlayClickButton ();
		gameObject.SetActive (false);
	}
}
