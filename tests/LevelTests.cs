/*
 * Checks what the game scene builds from GameContex for a level. The tests cover which layout is
 * active, whether the shoot button shows, the three labels and the values saved at level start,
 * and the time scale and the ad. Levels past eleven reuse layouts, and the loading popup names the
 * level.
 */
using GoogleMobileAds.Api;
using UnityEngine;
using Xunit;

public class LevelTests
{
	[Fact]
	public void LevelStartShowsItsLayoutAndWritesTheLabels()
	{
		Play.Reset();
		GameContex.curLevel = 3;
		GameContex.numCoin = 7;
		GameContex.numScore = 250;
		GameContex.isShooting = true;
		InterstitialAd.fill = true;
		// Time scale is zeroed before loading and is expected to be back at 1 after the first
		// frame.
		Time.timeScale = 0;
		MainScene main = Play.Load();
		Engine.Step();

		// Exactly one layout, number 3, is expected to be active.
		Assert.Equal(new[] { 3 }, Program.ActiveLayouts(main));
		Assert.True(main.btn_PlayerShoot.gameObject.activeSelf);
		Assert.Equal(Play.Decode("PhA=") + 3, main.textLife.text);
		Assert.Equal(Play.Decode("dgB0") + 250, main.textScore.text);
		Assert.Equal(Play.Decode("PhB0") + 7, main.textCoin.text);
		Assert.Equal(7, main.numCoinStartLV);
		Assert.Equal(250, main.numScoreStartLV);
		Assert.Equal(1, Time.timeScale);
		int shown = InterstitialAd.shown;
		ShowAdmob.Instance.ShowBigBanner();
		Assert.Equal(shown + 1, InterstitialAd.shown);
	}

	/// <summary>
	/// Levels past 11 cycle through the eight layouts 4 to 11: 12 maps to 4, 19 to 11 and 20 to 4
	/// again.
	/// </summary>
	[Theory]
	[InlineData(11, 11)]
	[InlineData(12, 4)]
	[InlineData(19, 11)]
	[InlineData(20, 4)]
	public void LevelsPastElevenCycleThroughFourToElevenWithoutTheShootButton(int level, int layout)
	{
		Play.Reset();
		GameContex.curLevel = level;
		MainScene main = Play.Load();
		Engine.Step();

		Assert.Equal(new[] { layout }, Program.ActiveLayouts(main));
		// The shoot button stays hidden because Play.Reset left isShooting false.
		Assert.False(main.btn_PlayerShoot.gameObject.activeSelf);
	}

	[Fact]
	public void LoadingPopupNamesTheCurrentLevel()
	{
		Play.Reset();
		GameContex.curLevel = 5;
		Play.Load();
		Engine.Step();

		Assert.Equal(Play.Decode("ClUyP1lD") + 5 + Play.Decode("Zh5qdA=="), Object.FindObjectOfType<popupLoading>().lLoading.text);
	}
}
