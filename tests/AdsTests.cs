/*
 * Checks the rewarded-ad flow from the game scene. A request copies the ad's readiness into the
 * main scene's popup flag. A finished or skipped showing, or a finished rewarded one, closes the
 * popup, adds a life and reloads the scene, while a failed or unready ad leaves the popup, the
 * lives and the scene as they were. The popup's new-game button resets every GameContex field.
 * Each test starts from Play.Game, so the scene has already run its first frame.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class AdsTests
{
	[Fact]
	public void AdRequestSetsThePopupFlagToTheAdsReadiness()
	{
		MainScene main = Play.Game();
		Advertisement.ready = true;
		ShowUnityads.Instance.RequestUnityAds();
		Assert.True(main.isShowPopupUnityAds);
		Advertisement.ready = false;
		ShowUnityads.Instance.RequestUnityAds();
		Assert.False(main.isShowPopupUnityAds);
	}

	/// <summary>
	/// The popup's button is expected to reward a skipped showing as well as a finished one, while
	/// the rewarded path is checked with a finished result only.
	/// </summary>
	[Theory]
	[InlineData(ShowResult.Finished, false)]
	[InlineData(ShowResult.Skipped, false)]
	[InlineData(ShowResult.Finished, true)]
	public void WatchedAdGivesALifeAndReloadsWithTheBonusLabel(ShowResult result, bool rewarded)
	{
		MainScene main = Play.Game();
		main.popupUnityAds.SetActive(true);
		Advertisement.ready = true;
		Advertisement.result = result;
		if (rewarded)
			ShowUnityads.Instance.ShowRewardedAd();
		else
			main.popupUnityAds.GetComponent<popupUnityAds>().ShowVideoUnityAds();

		// Only the rewarded path is expected to record a placement; showing through the popup
		// leaves shownPlacement null.
		Assert.Equal(rewarded ? Play.Decode("NFUzO0cHI1QSM1EGKQ==") : null, Advertisement.shownPlacement);
		Assert.False(main.popupUnityAds.activeSelf);
		// Three lives from Play.Reset plus the one the ad gives.
		Assert.Equal(4, GameContex.numLifes);
		Assert.True(GameContex.isBonusThenClickUnityAds);
		// The old scene is checked only after two frames; by then it must read as null through the
		// stub's ==, which treats destroyed objects as null.
		Engine.Step();
		Engine.Step();
		Assert.True(main == null);
		Assert.Equal(Play.Decode("PhB0"), MainScene.Instance.textLife.text);
		Assert.False(GameContex.isBonusThenClickUnityAds);
	}

	[Theory]
	[InlineData(true)]
	[InlineData(false)]
	public void FailedOrUnreadyAdLeavesThePopup(bool ready)
	{
		MainScene main = Play.Game();
		main.popupUnityAds.SetActive(true);
		// Both readiness values meet a failed result, so neither one may reward.
		Advertisement.ready = ready;
		Advertisement.result = ShowResult.Failed;
		main.popupUnityAds.GetComponent<popupUnityAds>().ShowVideoUnityAds();
		Engine.Step();

		Assert.True(main.popupUnityAds.activeSelf);
		Assert.Equal(3, GameContex.numLifes);
		// The same MainScene instance shows that no reload took place.
		Assert.Same(main, MainScene.Instance);
	}

	[Fact]
	public void NewGameResetsToAFreshStart()
	{
		MainScene main = Play.Game();
		// Every field is moved away from its starting value, so each reset is visible in the check
		// below.
		GameContex.numLifes = 0;
		GameContex.curLevel = 7;
		GameContex.nextLevel = 8;
		GameContex.numScore = 900;
		GameContex.numCoin = 12;
		GameContex.isSupperMario = GameContex.isShooting = GameContex.isShield = true;
		main.popupUnityAds.GetComponent<popupUnityAds>().ButtonNewGame();
		Engine.Step();

		// One array compare covers all eight fields, in this order: lives, level, next level,
		// score, coins and the three power flags.
		Assert.Equal(new object[] { 3, 1, 2, 0, 0, false, false, false }, new object[] { GameContex.numLifes, GameContex.curLevel, GameContex.nextLevel, GameContex.numScore, GameContex.numCoin, GameContex.isSupperMario, GameContex.isShooting, GameContex.isShield });
		Assert.True(main == null);
		Assert.True(MainScene.Instance != null);
	}
}
