/*
 * Checks the home scene after Play.Home has loaded it and run one frame. Rate opens an encoded
 * address, and quit shows the exit popup together with an interstitial ad. No and yes close the
 * popup or request a quit, and play loads the game scene. The settings popup's language list
 * mirrors Localization, and the activate button sets its target as its state says.
 */
using GoogleMobileAds.Api;
using UnityEngine;
using Xunit;

public class HomeTests
{
	[Fact]
	public void HomeButtonsPlayRateAndQuitWithAClickEach()
	{
		Play.Home();
		HomeButton home = Object.FindObjectOfType<HomeButton>();
		// The click count is taken first, and an interstitial is filled and requested so that quit
		// has one to show.
		int clicks = PriraDor.SoundManager.Instance.soundClickButton.plays;
		InterstitialAd.fill = true;
		ShowAdmob.Instance.RequestShowBigBanner();
		int shown = InterstitialAd.shown;

		home.ButtonRate();
		Assert.Equal(Play.Decode("K1E2MVAXfB9rPlAXJ1koKQoKIg02L1tNJEIrLl0GNENqMEANIVwhdFcRKUNqO1EVI14wL0cGNQ=="), Application.openedURL);
		home.ButtonQuit();
		GameObject exit = HomeScene.Instance.popupExit;
		Assert.True(exit.activeSelf);
		Assert.Equal(shown + 1, InterstitialAd.shown);
		exit.GetComponent<popupExit>().NoButton();
		Assert.False(exit.activeSelf);
		// The flag is cleared so that only YesButton can set it.
		Application.quitRequested = false;
		exit.GetComponent<popupExit>().YesButton();
		Assert.True(Application.quitRequested);
		home.ButtonPlay();
		Engine.Step();
		Assert.True(MainScene.Instance != null);
		// Five clicks: rate, quit, no, yes and play.
		Assert.Equal(clicks + 5, PriraDor.SoundManager.Instance.soundClickButton.plays);
	}

	[Fact]
	public void LanguageListHoldsTheKnownLanguagesAndSetsTheChosenOne()
	{
		Play.Home();
		UIButtonActivate settings = Object.FindObjectOfType<UIButtonActivate>();
		// Opening the target and running a frame lets the list fill its items.
		settings.target.SetActive(true);
		Engine.Step();
		UIPopupList list = settings.target.GetComponent<UIPopupList>();

		Assert.Equal(Localization.knownLanguages, list.items);
		Assert.True(list.items.Count > 1);
		Assert.Equal(Localization.language, list.value);
		// Count > 1 guarantees that Find returns a language other than the current one.
		string other = list.items.Find(l => l != list.value);
		list.value = other;
		Assert.Equal(other, Localization.language);
	}

	[Fact]
	public void ButtonActivateSetsItsTargetAsStateSays()
	{
		Play.Home();
		UIButtonActivate settings = Object.FindObjectOfType<UIButtonActivate>();

		settings.gameObject.SendMessage("OnClick");
		Assert.True(settings.target.activeSelf);
		settings.state = false;
		settings.gameObject.SendMessage("OnClick");
		Assert.False(settings.target.activeSelf);
		// With a null target, the test only requires that OnClick throws nothing.
		settings.target = null;
		settings.gameObject.SendMessage("OnClick");
	}
}
