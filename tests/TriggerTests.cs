/*
 * Tests how controllers respond to triggers. Each test starts a game with Play.Game, places
 * objects and colliders, and calls Engine.Step. It then checks the fields, score and active states
 * the controllers set. Item builds a small collider-bearing object with a CharacterController2D
 * and the requested component, and the brick and turning tests use it.
 */
using Prime31;
using UnityEngine;
using Xunit;

public class TriggerTests
{
	static T Item<T>(float x) where T : MonoBehaviour, new()
	{
		GameObject go = Scenes.Make("item", null, x, 0);
		go.AddComponent<BoxCollider2D>().size = new Vector2(0.4f, 0.4f);
		go.AddComponent<CharacterController2D>();
		return go.AddComponent<T>();
	}

	[Fact]
	public void BrickKnowsWhatStandsOnItUntilItLeaves()
	{
		Play.Game();
		EnemyController enemy = Object.FindObjectOfType<EnemyController>();
		Item_Nam_Controller item = Item<Item_Nam_Controller>(4.8f);
		GameObject brick = Scenes.Box("brick", 4.5f, 0, 1, 1, 0).gameObject;
		brick.tag = Play.Decode("BEItOV4=");
		Brick_Item_Controller onBrick = brick.AddComponent<Brick_Item_Controller>();
		Engine.Step();
		Assert.Same(enemy.gameObject, onBrick.enemyOnBrick);
		Assert.Same(item.gameObject, onBrick.namOnBrick);

		// The brick then moves to x 50. After that, enemyOnBrick is expected to clear, but
		// namOnBrick keeps the object assigned here, so the two fields are not released the same
		// way.
		GameObject other = Scenes.Make("other");
		onBrick.namOnBrick = other;
		brick.transform.position = new Vector3(50, 0);
		Engine.Step();
		Assert.Null(onBrick.enemyOnBrick);
		Assert.Same(other, onBrick.namOnBrick);
	}

	[Fact]
	public void GameOverColliderTakesEnemiesAndPlantsAway()
	{
		Play.Game();
		EnemyController enemy = Object.FindObjectOfType<EnemyController>();
		GameObject plant = Scenes.Make("plant", null, 5, 1);
		plant.AddComponent<BoxCollider2D>();
		plant.AddComponent<EnemyHoaController>();
		Scenes.Box("gameover", 5, 0, 2, 2, 0).tag = Play.Decode("AlU3LkcMP38xLg==");
		Engine.Step();

		Assert.False(enemy.gameObject.activeSelf);
		Assert.True(enemy.enemyDie);
		Assert.False(plant.activeSelf);
	}

	[Fact]
	public void PlantDiesWithAScoreText()
	{
		Play.Game();
		EnemyHoaController plant = Scenes.Add<EnemyHoaController>("plant");
		Engine.Step();
		plant.EnemyHoa_Die();

		// The score is expected to be exactly 300 after a single death, so this test depends on
		// numScore starting at zero after Play.Game.
		Assert.Equal(300, GameContex.numScore);
		Assert.Equal(Play.Decode("") + 300, Object.FindObjectOfType<tk2dTextMesh>().text);
		Assert.False(plant.gameObject.activeSelf);
	}

	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void ItemTurnsAtABrick(bool star)
	{
		Play.Game();
		MonoBehaviour item = star ? Item<Item_Sao_Controller>(10) : Item<Item_Nam_Controller>(10);
		Scenes.Box("brick", 10.3f, 0, 0.2f, 1, Scenes.BrickLayer);
		// GetField without binding flags finds only public fields, so both item classes must
		// expose groundMaskBrick publicly. This limits the brick check to the brick layer.
		item.GetType().GetField("groundMaskBrick").SetValue(item, (LayerMask)(1 << Scenes.BrickLayer));
		Engine.Step();
		Engine.Step();

		// A localScale.x of -1 shows the item has turned away from the brick.
		Assert.Equal(-1, item.transform.localScale.x);
		if (!star)
			Assert.Equal(-0.12f, ((Item_Nam_Controller)item).normalizedHorizontalSpeed);
	}

	[Theory]
	[InlineData(TypeMatCong.Ngang_N)]
	[InlineData(TypeMatCong.Doc)]
	public void PipeOffersTheDownButtonWhileThePlayerIsIn(TypeMatCong type)
	{
		MainScene main = Play.Game();
		MatCongController pipe = Scenes.Box("pipe", 20, 0, 1, 1, 0).gameObject.AddComponent<MatCongController>();
		pipe.typeMatCong = type;
		// The player starts at x 30, clear of the pipe at x 20, so the first step only checks the
		// pipe's type flags.
		GameObject player = Scenes.Box("player", 30, 0, 0.5f, 0.5f, Scenes.PlayerLayer).gameObject;
		player.tag = Play.Decode("FlwlI1AR");
		PlayerController controller = player.AddComponent<PlayerController>();
		Engine.Step();
		Assert.Equal(type == TypeMatCong.Ngang_N, pipe.isNgang);
		Assert.Equal(type == TypeMatCong.Doc, pipe.isDoc);

		// Entering the pipe should set matCongTrigger and show btn_PlayerDown, and leaving should
		// clear both.
		player.transform.position = new Vector3(20, 0.5f);
		Engine.Step();
		Assert.Same(pipe.gameObject, controller.matCongTrigger);
		Assert.True(main.btn_PlayerDown.gameObject.activeSelf);
		player.transform.position = new Vector3(30, 0);
		Engine.Step();
		Assert.Null(controller.matCongTrigger);
		Assert.False(main.btn_PlayerDown.gameObject.activeSelf);
	}
}
