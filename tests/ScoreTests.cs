/*
 * Checks score and coin handling in the game scene. Score text floats up where points were made,
 * the score label is padded by digit count, and the coin label's prefix changes at ten. Exactly
 * thirty coins trade for a life with a one-up marker that goes away after about two seconds. A
 * broken piece returns to its pool after 0.8 seconds of scaled game time.
 */
using PathologicalGames;
using UnityEngine;
using Xunit;

public class ScoreTests
{
	[Fact]
	public void ScoreTextIsSpawnedWhereTheScoreWasMade()
	{
		MainScene main = Play.Game();
		main.InstanceTextScore(200, new Vector3(2, 1));

		tk2dTextMesh text = Object.FindObjectOfType<tk2dTextMesh>();
		Assert.Equal(Play.Decode("") + 200, text.text);
		Assert.Equal(2, text.transform.position.x);
		Assert.Equal(1, text.transform.position.y);
		Assert.Equal(200, GameContex.numScore);
		Assert.Equal(Play.Decode("dgB0") + 200, main.textScore.text);
	}

	/// <summary>
	/// The padding gets shorter as the digit count grows, and a six-digit score has none.
	/// </summary>
	[Theory]
	[InlineData(5, "dgB0agU=")]
	[InlineData(42, "dgB0ag==")]
	[InlineData(999, "dgB0")]
	[InlineData(1000, "dgA=")]
	[InlineData(99999, "dg==")]
	[InlineData(100000, "")]
	public void ScoreLabelIsPaddedByDigitCount(int score, string padding)
	{
		MainScene main = Play.Game();
		main.ChangeScore(score);

		Assert.Equal(Play.Decode(padding) + score, main.textScore.text);
	}

	[Theory]
	[InlineData(9, "PhB0")]
	[InlineData(10, "PhA=")]
	public void CoinLabelPrefixChangesAtTen(int coins, string prefix)
	{
		MainScene main = Play.Game();
		main.ChangeCoin(coins);

		Assert.Equal(Play.Decode(prefix) + coins, main.textCoin.text);
	}

	[Fact]
	public void ThirtyCoinsTradeForALifeWithAOneUpThatGoesAway()
	{
		MainScene main = Play.Game();
		int sounds = PriraDor.SoundManager.Instance.sound1Up.plays;
		// 29 + 1 lands on exactly 30, which triggers the trade.
		main.ChangeCoin(29);
		main.ChangeCoin(1);

		Assert.Equal(0, GameContex.numCoin);
		Assert.Equal(4, GameContex.numLifes);
		Assert.Equal(Play.Decode("PhB0") + 0, main.textCoin.text);
		Assert.Equal(Play.Decode("PhA=") + 4, main.textLife.text);
		Assert.Equal(sounds + 1, PriraDor.SoundManager.Instance.sound1Up.plays);
		Transform oneUp = main.textCoin.transform.GetChild(0);
		// The marker must still exist after 2 seconds and be destroyed by 2.2.
		Engine.Run(2);
		Assert.True(oneUp != null);
		Engine.Run(0.2f);
		Assert.True(oneUp == null);
		Assert.Equal(0, main.textCoin.transform.childCount);
	}

	[Fact]
	public void JumpingPastThirtyCoinsGivesNothing()
	{
		MainScene main = Play.Game();
		// 28 + 5 = 33 skips past 30, so no life and no marker.
		main.ChangeCoin(28);
		main.ChangeCoin(5);

		Assert.Equal(33, GameContex.numCoin);
		Assert.Equal(3, GameContex.numLifes);
		Assert.Equal(0, main.textCoin.transform.childCount);
	}

	[Fact]
	public void BrokenPieceGoesBackToThePoolAfterPointEightSecondsOfGameTime()
	{
		MainScene main = Play.Game();
		SpawnPool pool = PoolManager.Pools["Fl8rNkY="];
		Transform piece = pool.Spawn("ElU8LmYAKUIhGEcKJVs=", Vector3.zero, Quaternion.identity);
		main.StartDespawnBrokenIns(piece);

		// 0.7 scaled seconds pass. The second at timeScale 0 adds nothing, and 0.15 more makes
		// 0.85, which is past 0.8.
		Engine.Run(0.7f);
		Time.timeScale = 0;
		Engine.Run(1);
		Assert.True(piece.gameObject.activeSelf);
		Time.timeScale = 1;
		Engine.Run(0.15f);
		Assert.False(piece.gameObject.activeSelf);
		// Getting the same piece back proves it was returned to the pool rather than destroyed.
		Assert.Same(piece, pool.Spawn("ElU8LmYAKUIhGEcKJVs=", Vector3.zero, Quaternion.identity));
	}
}
