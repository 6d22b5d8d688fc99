/*
 * Builds in code the objects the game scripts look for, and gives Engine the scene builders:
 * Register maps two scene names to Game and makes the sound manager object, Home and Game fill
 * their scenes, and the remaining methods are shared construction steps. Builders run inside
 * Engine.Load while waking is held back, so every field set here is in place before any Awake.
 */
using System.Reflection;
using PathologicalGames;
using Prime31;
using UnityEngine;

/// <summary>
/// Does the engine's part of loading: builds the home and game scenes as the scripts expect
/// them, under the scene names that Application.LoadLevel receives.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// Masks are built as 1 &lt;&lt; layer, so ground plus brick is 256 | 512 = 768.
	/// </summary>
	public const int GroundLayer = 8;
	public const int BrickLayer = 9;
	public const int EnemyLayer = 10;
	public const int PlayerLayer = 11;

	public static void Register()
	{
		// Both names lead to Game, because Application.LoadLevel queues only names present in
		// Engine.scenes.
		Engine.scenes["FFUlPkw="] = Game;
		Engine.scenes["C1EtNA=="] = Game;
		GameObject sound = new GameObject("FV8xNFEuJ14lPVAR");
		PriraDor.SoundManager manager = sound.AddComponent<PriraDor.SoundManager>();
		foreach (FieldInfo field in typeof(PriraDor.SoundManager).GetFields())
		{
			if (field.FieldType == typeof(AudioSource))
				field.SetValue(manager, sound.AddComponent<AudioSource>());
		}
		Resources.Add("FV8xNFEuJ14lPVAR", sound);
	}

	public static void Home()
	{
		HomeScene home = Add<HomeScene>("HomeScene");
		home.gameObject.AddComponent<HomeButton>();
		home.popupExit = Hide(Add<popupExit>("popupExit").gameObject);
		Add<ShowAdmob>("ShowAdmob");
		GameObject languages = Hide(Add<LanguageSelection>("languages").gameObject);
		Add<UIButtonActivate>("settings").target = languages;
	}

	public static void Game()
	{
		MainScene main = Add<MainScene>("MainScene");
		main.cameraObj = Make("camera").transform;
		// The posts are children at local x -4 and 4, so they follow the camera.
		// BulletEnemy_Controller despawns a bullet once its x is at most -4 + camera x - 3.98,
		// which is -7.98 with the camera at 0.
		main.postLeftCamera = Make("postLeftCamera", main.cameraObj, -4).transform;
		main.postRightCamera = Make("postRightCamera", main.cameraObj, 4).transform;
		Transform ui = Make("ui").transform;
		foreach (string label in new[] { "textScore", "textCoin", "textLife", "textTime", "textUnityAds" })
			typeof(MainScene).GetField(label).SetValue(main, Add<UILabel>(label, ui));
		main.mask_DefaultMap = 1 << GroundLayer | 1 << BrickLayer;
		main.layerEnemy = 1 << EnemyLayer;
		main.layerPlayer = 1 << PlayerLayer;
		main.popupPause = Hide(Make("popupPause", ui));
		main.popupWin = Hide(Make("popupWin", ui));
		main.popupUnityAds = Hide(Add<popupUnityAds>("popupUnityAds", ui).gameObject);
		main.moveButton_Parent = Make("moveButtons", ui);
		main.btn_PlayerLeft = Add<ETCButton>("left", main.moveButton_Parent.transform);
		main.btn_PlayerRight = Add<ETCButton>("right", main.moveButton_Parent.transform);
		main.btn_PlayerJump = Add<ETCButton>("jump", main.moveButton_Parent.transform);
		main.btn_PlayerDown = Add<ETCButton>("down", main.moveButton_Parent.transform);
		main.btn_PlayerShoot = Add<ETCButton>("shoot", main.moveButton_Parent.transform);
		Hide(main.btn_PlayerDown.gameObject);
		Hide(main.btn_PlayerShoot.gameObject);
		for (int i = 1; i <= 11; i++)
			typeof(MainScene).GetField("level" + i).SetValue(main, Hide(Make("level" + i)));
		main.Ins_Obj_Parent = Make("Ins_Obj_Parent");
		main.effectWinObj = Hide(Make("effectWin"));
		main.effectAnItem = Hide(Make("effectAnItem"));
		main.s1Up = Engine.Prefab(Make("s1Up"));
		popupLoading loading = Add<popupLoading>("popupLoading", ui);
		loading.sLoading = loading.gameObject.AddComponent<UISprite>();
		loading.lLoading = loading.gameObject.AddComponent<UILabel>();
		Add<MainButton>("MainButton", ui);
		Add<ShowAdmob>("ShowAdmob");
		Add<ShowUnityads>("ShowUnityads");

		// poolName is set before SpawnPool.Awake, which runs only after the builder and registers
		// the pool in PoolManager.Pools under this name.
		SpawnPool pool = Add<SpawnPool>("pool");
		pool.poolName = "Fl8rNkY=";
		// Spawn finds pooled prefabs by name, and Engine.Prefab takes them out of the scene so
		// they never wake or update.
		GameObject text = Make("ElU8LmYAKUIhGEcKJVs=");
		text.AddComponent<tk2dTextMesh>();
		text.AddComponent<Item_Coin_Controller>().typeItem = TypeItem.text;
		pool.prefabs.Add(Engine.Prefab(text));
		GameObject bullet = Make("BEUoNlAXGXUqP1gacg==");
		bullet.AddComponent<BulletEnemy_Controller>();
		pool.prefabs.Add(Engine.Prefab(bullet));

		// The ground spans y -1.5 to -0.5, and the enemy's 0.5 box at y -0.25 spans -0.5 to 0, so
		// the enemy starts resting on it.
		Box("ground", 0, -1, 40, 1, GroundLayer);
		Enemy(TypeEnemy.Enemy1, 5, -0.25f);
	}

	public static EnemyController Enemy(TypeEnemy type, float x, float y)
	{
		GameObject go = Make("enemy", null, x, y);
		go.layer = EnemyLayer;
		go.tag = type == TypeEnemy.Enemy2 ? "A14hN0xR" : "A14hN0w=";
		go.AddComponent<BoxCollider2D>().size = new Vector2(0.5f, 0.5f);
		go.AddComponent<EdgeCollider2D>();
		// The head edge sits 0.25 up, on the top of the 0.5 box.
		Make("head", go.transform, 0, 0.25f).AddComponent<EdgeCollider2D>();
		go.AddComponent<Rigidbody2D>().isKinematic = true;
		go.AddComponent<CharacterController2D>().platformMask = 1 << GroundLayer | 1 << BrickLayer;
		go.AddComponent<tk2dSprite>();
		go.AddComponent<tk2dSpriteAnimator>();
		EnemyController enemy = go.AddComponent<EnemyController>();
		enemy.typeEnemy = type;
		enemy.groundMask = 1 << GroundLayer | 1 << BrickLayer;
		enemy.groundMaskBrick = 1 << BrickLayer;
		enemy.posEnemy3FlyMax = 4;
		// All three colliders start disabled, so the enemy neither blocks a move nor raises a
		// trigger until a script enables them.
		go.GetComponent<BoxCollider2D>().enabled = false;
		go.GetComponent<EdgeCollider2D>().enabled = false;
		go.transform.GetChild(0).GetComponent<EdgeCollider2D>().enabled = false;
		return enemy;
	}

	public static BoxCollider2D Box(string name, float x, float y, float width, float height, int layer)
	{
		GameObject go = Make(name, null, x, y);
		go.layer = layer;
		BoxCollider2D box = go.AddComponent<BoxCollider2D>();
		box.size = new Vector2(width, height);
		return box;
	}

	public static GameObject Make(string name, Transform parent = null, float x = 0, float y = 0)
	{
		GameObject go = new GameObject(name);
		go.transform.parent = parent;
		// Set after parenting, so x and y are local to the parent, or world coordinates for a
		// root; z is always 0.
		go.transform.localPosition = new Vector3(x, y);
		return go;
	}

	public static T Add<T>(string name, Transform parent = null) where T : Component, new()
	{
		return Make(name, parent).AddComponent<T>();
	}

	/// <summary>
	/// Inside a builder, an inactive object is skipped by the wake at the end of Load.
	/// </summary>
	static GameObject Hide(GameObject go)
	{
		go.SetActive(false);
		return go;
	}
}
