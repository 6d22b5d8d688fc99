/*
 * Drives the example's walking enemy through frames of the stub engine. The tests cover its wait
 * until the camera comes near, its turns at a ledge or between bricks, the flying type's hops, and
 * the two deaths: stomped from above and hit from below. Enemy resets the game context and loads
 * the game scene without running a frame, so a test can set the enemy's type before any frame sees
 * it.
 */
using Prime31;
using UnityEngine;
using Xunit;

public class EnemyTests
{
	// The example's walking enemy, before the first frame runs.
	static EnemyController Enemy(TypeEnemy type)
	{
		Play.Reset();
		Play.Load();
		EnemyController enemy = Object.FindObjectOfType<EnemyController>();
		enemy.typeEnemy = type;
		return enemy;
	}

	[Fact]
	public void EnemyWaitsForTheCameraThenWalksLeftOnTheGround()
	{
		// With the camera at its start, a second of frames must leave the enemy at x 7 with its
		// box collider still off.
		EnemyController enemy = Enemy(TypeEnemy.Enemy1);
		enemy.transform.position = new Vector3(7, -0.25f);
		Engine.Run(1);
		Assert.Equal(7, enemy.transform.position.x);
		Assert.False(enemy.GetComponent<BoxCollider2D>().enabled);

		// With the camera moved to x 1.2, the colliders are expected on and the enemy to walk left
		// about 0.6 to 0.9 units in one second.
		MainScene.Instance.cameraObj.localPosition = new Vector3(1.2f, 0);
		Engine.Run(1);
		Assert.True(enemy.GetComponent<BoxCollider2D>().enabled);
		Assert.True(enemy.GetComponent<EdgeCollider2D>().enabled);
		Assert.True(enemy.transform.GetChild(0).GetComponent<EdgeCollider2D>().enabled);
		Assert.InRange(enemy.transform.position.x, 6.1f, 6.4f);
		Assert.Equal(-0.25f, enemy.transform.position.y, 3);
	}

	[Theory]
	[InlineData(true)]
	[InlineData(false)]
	public void WalkerTurnsAtLedgesOrBricksOnEitherSide(bool ledge)
	{
		EnemyController enemy = Enemy(TypeEnemy.Enemy1);
		if (ledge)
		{
			// Ledge case: enemyCanDoiHuong is set, and the ground box at x 5, width 4, is cut to
			// the span from 3 to 7.
			enemy.enemyCanDoiHuong = true;
			BoxCollider2D ground = Object.FindObjectOfType<BoxCollider2D>();
			ground.transform.position = new Vector3(5, -1);
			ground.size = new Vector2(4, 1); // from 3 to 7
		}
		else
		{
			// Brick case: the inner faces of two one-wide bricks at 2.5 and 7.5 lie at 3 and 7,
			// the same span as the ledge.
			Scenes.Box("brick", 2.5f, -0.25f, 1, 1, Scenes.BrickLayer);
			Scenes.Box("brick", 7.5f, -0.25f, 1, 1, Scenes.BrickLayer);
		}
		int turns = 0;
		// A turn is counted on each step that changes normalizedHorizontalSpeed. Exactly two turns
		// over 480 frames means one bounce at each end.
		for (int i = 0; i < 480; i++)
		{
			float speed = enemy.normalizedHorizontalSpeed;
			Engine.Step();
			if (speed != enemy.normalizedHorizontalSpeed)
				turns++;
		}

		Assert.Equal(2, turns);
		Assert.InRange(enemy.transform.position.x, 3, 7);
		Assert.Equal(-0.25f, enemy.transform.position.y, 3);
	}

	[Fact]
	public void FlyingEnemyHopsWheneverItIsGrounded()
	{
		EnemyController enemy = Enemy(TypeEnemy.Enemy3);
		enemy.posEnemy3FlyMax = 3; // Random.Range(2, 3) is always 2: a hop of 2 * 25 / (2 * 25) = 1
		CharacterController2D controller = enemy.GetComponent<CharacterController2D>();
		float top = -1;
		int hops = 0;
		for (int i = 0; i < 180; i++)
		{
			bool grounded = controller.isGrounded;
			Engine.Step();
			top = System.Math.Max(top, enemy.transform.position.y);
			// A hop is counted on each frame that starts grounded and ends in the air.
			if (grounded && !controller.isGrounded)
				hops++;
		}

		// The enemy rests at y -0.25, so top + 0.25 is the height of a hop above rest, expected
		// near the 1 worked out above.
		Assert.InRange(top + 0.25f, 0.9f, 1.05f);
		Assert.True(hops >= 4);
	}

	/// <summary>
	/// Each row pairs a type that can be stomped with its score and the encoded clip expected to
	/// play afterwards.
	/// </summary>
	[Theory]
	[InlineData(TypeEnemy.Enemy1, 100, "I14hN0xSGV0lKgQ8Ilkh")]
	[InlineData(TypeEnemy.Enemy3, 300, "A14hN0xQGXQtPw==")]
	[InlineData(TypeEnemy.Enemy4, 300, "A14hN0xXGXQtPw==")]
	public void StompedEnemyLosesItsCollidersAndScores(TypeEnemy type, int score, string clip)
	{
		EnemyController enemy = Enemy(type);
		// One frame runs first so the enemy is set up before it dies.
		Engine.Step();
		enemy.EnemyDie(true);

		Assert.True(enemy.enemyDie);
		Assert.False(enemy.GetComponent<BoxCollider2D>().enabled);
		Assert.False(enemy.GetComponent<EdgeCollider2D>().enabled);
		Assert.False(enemy.transform.GetChild(0).gameObject.activeSelf);
		Assert.Equal(score, GameContex.numScore);
		Assert.Equal(Play.Decode("") + score, Object.FindObjectOfType<tk2dTextMesh>().text);
		Assert.Equal(Play.Decode(clip), enemy.GetComponent<tk2dSpriteAnimator>().clipPlaying);
	}

	[Theory]
	[InlineData(TypeEnemy.Enemy1, 100)]
	[InlineData(TypeEnemy.Enemy2, 200)]
	[InlineData(TypeEnemy.Enemy3, 300)]
	[InlineData(TypeEnemy.Enemy4, 300)]
	public void EnemyHitFromBelowFallsUnderGravity(TypeEnemy type, int score)
	{
		EnemyController enemy = Enemy(type);
		Engine.Step();
		enemy.EnemyDie_TriggerHead();
		Engine.Run(1);

		Assert.Equal(score, GameContex.numScore);
		// The character controller is expected to be destroyed, which the stub's == reports as
		// null.
		Assert.True(enemy.GetComponent<CharacterController2D>() == null);
		Assert.False(enemy.GetComponent<BoxCollider2D>().enabled);
		// After one second the enemy must be far below the ground it walked on, since its box
		// collider is off.
		Assert.True(enemy.transform.position.y < -3);
	}

	[Fact]
	public void ShellStopsOnTheFirstHitAndIgnoresASecondInTheSameContact()
	{
		EnemyController enemy = Enemy(TypeEnemy.Enemy2);
		Engine.Run(0.5f);
		enemy.EnemyDie(true);
		float x = enemy.transform.position.x;

		// A stomped Enemy2 is expected to change its tag and play a new clip.
		Assert.Equal(Play.Decode("A14hN0xRAlkh"), enemy.tag);
		Assert.Equal(Play.Decode("I14hN0xRGV0lKgQ8Ilkh"), enemy.GetComponent<tk2dSpriteAnimator>().clipPlaying);
		// A second hit in the same contact must not start it moving: x stays put over half a
		// second, while runSpeed reads 6.8 and the direction stays negative.
		enemy.EnemyDie(false);
		Engine.Run(0.5f);
		Assert.Equal(x, enemy.transform.position.x);
		Assert.Equal(6.8f, enemy.runSpeed);
		Assert.True(enemy.normalizedHorizontalSpeed < 0);
	}
}
