using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the example's scenes from a fresh game, as a new player would.
/// </summary>
public static class Play
{
	public static void Reset()
	{
		Scenes.Register();
		GameContex.numLifes = 3;
		GameContex.numScore = 0;
		GameContex.numCoin = 0;
		GameContex.curLevel = 1;
		GameContex.nextLevel = 2;
		GameContex.isSupperMario = false;
		GameContex.isShooting = false;
		GameContex.isShield = false;
		GameContex.isBonusThenClickUnityAds = false;
		Time.timeScale = 1;
		Input.held.Clear();
		Advertisement.ready = false;
		InterstitialAd.fill = false;
	}

	// Builds the game scene; its first frame is left to the caller.
	public static MainScene Load()
	{
		Engine.Load(Scenes.Game);
		return MainScene.Instance;
	}

	public static MainScene Game()
	{
		Reset();
		MainScene main = Load();
		Engine.Step();
		return main;
	}

	public static void Home()
	{
		Reset();
		Engine.Load(Scenes.Home);
		Engine.Step();
	}

	public static string Decode(string text)
	{
		return EncryptManager.getInstance().decode(text);
	}
}
