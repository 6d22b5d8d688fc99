/*
 * Scene-wide controller for a level, reached through a lazily found singleton. Start copies
 * counters from GameContex into the HUD, enables one of eleven level objects, and starts a
 * runtime-named coroutine. ChangeScore and ChangeCoin update both GameContex and their labels, and
 * ChangeCoin also awards a life at 30 coins. ChangeTime counts the level clock down only while
 * isStopClick is false. When time runs out, it takes a life and either reloads or resets the game.
 * isStopClick is the shared gate that pause handling, the clock and the buttons all read.
 */
using UnityEngine;
using System.Collections;

public class MainScene : MonoBehaviour
{
	public Transform cameraObj;
	public Transform postLeftCamera;
	public Transform postRightCamera;

	public UILabel textScore;
	public UILabel textCoin;
	public UILabel textLife;
	public UILabel textTime, textUnityAds;
	public int numTime;

	public LayerMask mask_HeadTrigger;
	public LayerMask mask_DefaultMap;
	public LayerMask layerEnemy;
	public LayerMask layerPlayer;

	public GameObject popupPause;
	public GameObject popupWin;
	public GameObject popupUnityAds;
	public GameObject moveButton_Parent;

	public ETCButton btn_PlayerLeft;
	public ETCButton btn_PlayerRight;
	public ETCButton btn_PlayerJump;
	public ETCButton btn_PlayerDown;
	public ETCButton btn_PlayerShoot;

	public GameObject level1;
	public GameObject level2;
	public GameObject level3;
	public GameObject level4;
	public GameObject level5;
	public GameObject level6;
	public GameObject level7;
	public GameObject level8;
	public GameObject level9;
	public GameObject level10;
	public GameObject level11;

	public int numCoinStartLV;
	public int numScoreStartLV;

	#region Key_Bien_Controll_Obj
	public bool isPlayerLeft;
	public bool isPlayerRight;
	public bool isPlayerJump;
	public bool isPlayerShoot;
	public bool isShowPopupUnityAds;
	#endregion

	#region Singleton
	private static MainScene _instance;
	public static MainScene Instance
	{
		get
		{
			// Searches the scene only while the cached instance is null, for example on first
			// access or after the object is destroyed.
			if (_instance == null)
				_instance = FindObjectOfType<MainScene>();
			return _instance;
		}
	}

	void Start()
	{
		textLife.text = EncryptManager.getInstance ().decode ("PhA=") + GameContex.numLifes;
		// This flag is set by ClosePopupUnityAds just before it reloads the scene, so it marks a
		// level restarted after an ad reward. It is cleared straight after use.
		if (GameContex.isBonusThenClickUnityAds == true)
		{
			textLife.text = EncryptManager.getInstance ().decode ("PhB0");
			StartCoroutine(EncryptManager.getInstance ().decode ("FVgrLXQHInwtPFA3LlUqD1sKMkkFPkY="));
		}

		GameContex.isBonusThenClickUnityAds = false;
		// Coin and score values at level start are kept separately from the running GameContex
		// totals.
		numCoinStartLV = GameContex.numCoin;
		numScoreStartLV = GameContex.numScore;
		Time.timeScale = 1;
		// Input stays blocked until something clears this flag. The timer does not tick while it
		// is true.
		isStopClick = true;
		// Adding zero only refreshes the label formatting.
		ChangeScore(0);
		ChangeCoin(0);
		StartCoroutine(EncryptManager.getInstance ().decode ("BVglNFIGElkpPw=="));
		SetLevel();
		ShowAdmob.Instance.RequestShowBigBanner();
	}
	#endregion
	public bool readyHead = true;    // logic triggerHead
	public bool isStopClick = true;    // logic btn

	public GameObject Ins_Obj_Parent;
	public GameObject effectWinObj;
	public GameObject effectAnItem;
	public GameObject s1Up;

	void SetLevel()
	{
		if (GameContex.isShooting == true)
			btn_PlayerShoot.gameObject.SetActive(true);
		
		if(GameContex.curLevel < 12)
			levelShow = GameContex.curLevel;
		else
		{
			// Levels from 12 upward cycle through level objects 4 to 11. For example, 12 gives 8 %
			// 8 + 4 = 4, 19 gives 11, and 20 wraps back to 4. A level below 1 enables nothing.
			levelShow = (GameContex.curLevel - 4) % 8 + 4;
		}
        if (levelShow == 1)
			level1.SetActive(true);
		else if (levelShow == 2)
			level2.SetActive(true);
		else if (levelShow == 3)
			level3.SetActive(true);
		else if (levelShow == 4)
			level4.SetActive(true);
		else if (levelShow == 5)
			level5.SetActive(true);
		else if (levelShow == 6)
			level6.SetActive(true);
		else if (levelShow == 7)
			level7.SetActive(true);
		else if (levelShow == 8)
			level8.SetActive(true);
        else if (levelShow == 9)
			level9.SetActive(true);
        else if (levelShow == 10)
			level10.SetActive(true);
        else if (levelShow == 11)
			level11.SetActive(true);
    }

	private int levelShow;
	private void Update()
	{
		// GetKey repeats every frame while held; the isStopClick check avoids pausing before play,
		// after time runs out or while already paused.
		if (Input.GetKey(KeyCode.Escape) && isStopClick == false)
		{
			PriraDor.SoundManager.Pause();
			popupPause.SetActive(true);
			moveButton_Parent.SetActive(false);
			isStopClick = true;
            Time.timeScale = 0;
		}
	}

	public void ClosePopupUnityAds()
	{
		this.popupUnityAds.SetActive(false);
		// The life is granted before the reload. Start then shows the bonus via
		// ShowAddLifeThenUnityAds.
		GameContex.numLifes++;
		GameContex.isBonusThenClickUnityAds = true;
		Application.LoadLevel(EncryptManager.getInstance ().decode ("C1EtNA=="));
	}

	IEnumerator ShowAddLifeThenUnityAds()
	{
		yield return new WaitForSeconds(1.5f);
		textLife.text = EncryptManager.getInstance ().decode ("PhA=") + GameContex.numLifes;
		// The 1-up effect is parented to the life label and removed after 2.1 s by Destroy_hOneUp.
		GameObject oneUp = Instantiate(s1Up, Vector3.zero, Quaternion.identity) as GameObject;
		oneUp.transform.parent = textLife.transform;
		oneUp.transform.localPosition = Vector3.zero;
		StartCoroutine(Destroy_hOneUp(oneUp));
	}

	public void InstanceTextScore(int numScoreAdd, Vector3 posIns)
	{
		Transform textScoreIns = PathologicalGames.PoolManager.Pools[EncryptManager.getInstance ().decode ("Fl8rNkY=")].Spawn (EncryptManager.getInstance ().decode ("ElU8LmYAKUIhGEcKJVs="), Vector3.zero, Quaternion.identity);
		textScoreIns.GetComponent<tk2dTextMesh> ().text = EncryptManager.getInstance ().decode ("") + numScoreAdd;
		Item_Coin_Controller instanceScore = textScoreIns.GetComponent<Item_Coin_Controller> ();
		// The floating text is given a stop height 1.6 above the spawn point before it starts
		// moving. Its position is set afterwards.
		instanceScore.posY_ScoreTextMax = posIns.y + 1.6f;
		instanceScore.TextScoreInsStartMove();
		textScoreIns.localPosition = posIns;

		ChangeScore(numScoreAdd);
	}

	public void ChangeScore(int scoreAdd)
	{
		GameContex.numScore += scoreAdd;
        // Each branch chooses a decoded prefix by digit count. For example, 42 takes the second
        // branch and 12345 the fifth. Scores of 100000 or more get no prefix.
        if(GameContex.numScore < 10)
            textScore.text = EncryptManager.getInstance ().decode ("dgB0agU=") + GameContex.numScore;
        else if(GameContex.numScore < 100)
            textScore.text = EncryptManager.getInstance ().decode ("dgB0ag==") + GameContex.numScore;
        else if(GameContex.numScore < 1000)
            textScore.text = EncryptManager.getInstance ().decode ("dgB0") + GameContex.numScore;
        else if(GameContex.numScore < 10000)
            textScore.text = EncryptManager.getInstance ().decode ("dgA=") + GameContex.numScore;
        else if(GameContex.numScore < 100000)
            textScore.text = EncryptManager.getInstance ().decode ("dg==") + GameContex.numScore;
        else
            textScore.text = EncryptManager.getInstance ().decode ("") + GameContex.numScore;
	}

	public void ChangeCoin(int coinAdd)
	{
		GameContex.numCoin += coinAdd;
		textCoin.text = EncryptManager.getInstance ().decode ("") + GameContex.numCoin;
		// Counts below 10 take a different prefix from larger counts.
		if (GameContex.numCoin < 10)
			textCoin.text = EncryptManager.getInstance ().decode ("PhB0") + GameContex.numCoin;
		else
			textCoin.text = EncryptManager.getInstance ().decode ("PhA=") + GameContex.numCoin;

		// Only a count of exactly 30 triggers the reward. The coins drop to 0, lives go up by one,
		// and both labels are redrawn.
		if(GameContex.numCoin == 30)
		{
			PriraDor.SoundManager.Sound1Up();
			GameObject oneUp = Instantiate(s1Up, Vector3.zero, Quaternion.identity) as GameObject;
			oneUp.transform.parent = textCoin.transform;
			oneUp.transform.localPosition = Vector3.zero;
			StartCoroutine(Destroy_hOneUp(oneUp));
			GameContex.numCoin = 0;
			GameContex.numLifes += 1;
			textCoin.text = EncryptManager.getInstance ().decode ("PhB0") + GameContex.numCoin;
			textLife.text = EncryptManager.getInstance ().decode ("PhA=") + GameContex.numLifes;
		}
	}

	IEnumerator Destroy_hOneUp(GameObject obj)
	{
		yield return new WaitForSeconds(2.1f);
		Destroy(obj);
	}

	IEnumerator ChangeTime()
	{
		// The level clock starts at 200 and loses one per second of scaled time, only while play
		// is active.
		numTime = 200;
		while (true)
		{
			yield return new WaitForSeconds(1f);
			if (isStopClick == false)
				numTime -= 1;

			textTime.text = EncryptManager.getInstance ().decode ("") + numTime;
			// Below 10 the label turns red and is enlarged, and it stays that way.
			if (numTime < 10)
			{
				textTime.color = Color.red;
				textTime.transform.localScale = new Vector3(1.56f, 1.56f);
			}

			// At 6 seconds left, an ad is requested only for a player on their last life.
			if (numTime == 6 && GameContex.numLifes < 2)
				ShowUnityads.Instance.RequestUnityAds();

			if (numTime <= 0)
			{
				isStopClick = true;
				// Running out of time costs a life and removes the super, shooting and shield
				// states.
				GameContex.numLifes -= 1;
				textLife.text = EncryptManager.getInstance ().decode ("PhA=") + GameContex.numLifes;
                GameContex.isSupperMario = false;
                GameContex.isShooting = false;
				btn_PlayerShoot.gameObject.SetActive(false);
                GameContex.isShield = false;
                
                // With no lives left, the game either offers the ad popup or resets to level 1
                // with 0 coins, 0 score and 3 lives before loading a decoded scene.
                if (GameContex.numLifes < 1)
				{
					if (isShowPopupUnityAds)
					{
						this.moveButton_Parent.SetActive(false);
						this.popupUnityAds.SetActive(true);
					}
					else
					{
						GameContex.curLevel = 1;
						GameContex.numCoin = 0;
						GameContex.numScore = 0;
						GameContex.numLifes = 3;
						ShowAdmob.Instance.ShowBigBanner();
						Application.LoadLevel(EncryptManager.getInstance ().decode ("FFUlPkw="));
					}
				}
				else
				{
					ShowAdmob.Instance.ShowBigBanner();
					Application.LoadLevel(EncryptManager.getInstance ().decode ("FFUlPkw="));
				}

				// Ends the coroutine, so the clock never ticks again after reaching 0.
				break;
			}
		}
	}

	#region ItemBreakController
	public void StartDespawnBrokenIns(Transform brokenDespawn)
	{
		StartCoroutine(DespawnBrokenIns(brokenDespawn));
	}

	IEnumerator DespawnBrokenIns(Transform brokenDespawn)
	{
		// The broken piece stays visible for 0.8 s before it returns to the pool.
		yield return new WaitForSeconds(0.8f);
		PathologicalGames.PoolManager.Pools[EncryptManager.getInstance ().decode ("Fl8rNkY=")].Despawn(brokenDespawn);
	}
	#endregion
}
