/*
 * Plays the game's sounds through static calls that route to AudioSource fields on one lazily
 * loaded SoundManager instance. The first use of Instance loads the manager from a prefab, so any
 * static call can come first. Each effect method reads an integer setting from PlayerPrefs under
 * the same decoded key, plays its clip unless that value is 1, and otherwise stops it. Background
 * music checks that key and a second one, and is tracked by isSoundHomeBG. Since
 * PlayerPrefs.GetInt returns 0 for a missing key, sounds play until a setting is saved as 1.
 */
using UnityEngine;

namespace PriraDor {
	public class SoundManager : MonoBehaviour {
		public AudioSource soundBG;
		/// <summary>
		/// Records whether PlayHomeBG has already started soundBG, so repeated calls do not restart
		/// the music from the beginning.
		/// </summary>
		public bool isSoundHomeBG;
		public AudioSource soundClickButton;
		public AudioSource sound1Up;
		public AudioSource soundPlayerShoot;
		public AudioSource soundEnemyShoot;
		public AudioSource soundToSupper;
		public AudioSource soundJump;
		public AudioSource soundBigJump;
		public AudioSource enemyDie;
		public AudioSource enemyFly_Die;
		public AudioSource brickBreak;
		public AudioSource coin;
		public AudioSource bullet_Trigger_Brick;
		public AudioSource not_Trigger_Brick;
		public AudioSource player_Die;
		public AudioSource gameOver;
		public AudioSource itemShow;
		public AudioSource keoCo;
		public AudioSource pause;
		public AudioSource toSmall;
		public AudioSource trigger_item;
		private static SoundManager mInstance;
		public static SoundManager Instance {
			get {
				// Loads the prefab named by the decoded string and hands mInstance by reference
				// for UIUtils.LoadPrefab to fill. Later calls reuse the stored instance.
				if (mInstance == null) 
					UIUtils.LoadPrefab<SoundManager> (ref mInstance, EncryptManager.getInstance().decode("FV8xNFEuJ14lPVAR"), true, true);
				return mInstance;
			}
		}

		/// <summary>
		/// Music plays only when neither PlayerPrefs value equals 1, and it starts only on the
		/// first qualifying call: the flag turns later calls into no-ops. If either value is 1, the
		/// music stops and the flag clears. Example: first call with both keys at 0 plays and sets
		/// the flag; a second call does nothing; after one key is set to 1, the next call stops the
		/// music.
		/// </summary>
		public static void PlayHomeBG() {
			if (PlayerPrefs.GetInt (EncryptManager.getInstance().decode("FV8xNFE1J1wxPw==")) != 1 && PlayerPrefs.GetInt (EncryptManager.getInstance().decode("C0U3M1Y1J1wxPw==")) != 1) {
				if (Instance.isSoundHomeBG == false) {
					Instance.soundBG.Play ();
					Instance.isSoundHomeBG = true;
				}
			} else {
				Instance.soundBG.Stop ();
				Instance.isSoundHomeBG = false;
			}
		}

		/// <summary>
		/// Stops the music whatever the settings are. Clearing the flag lets the next PlayHomeBG
		/// start it again.
		/// </summary>
		public static void StopHomeBG() {
			Instance.soundBG.Stop ();
			Instance.isSoundHomeBG = false;
		}

		/// <summary>
		/// When the setting is 1 it calls Stop, so a click sound that is still playing is cut off
		/// rather than just never started. All the effect methods below follow this same gate.
		/// </summary>
		public static void PlayClickButton() {
			if (PlayerPrefs.GetInt (EncryptManager.getInstance().decode("FV8xNFE1J1wxPw==")) != 1) {
				Instance.soundClickButton.Play ();
			} else {
				Instance.soundClickButton.Stop ();

			}
		}

		public static void Sound1Up() {
			if (PlayerPrefs.GetInt (EncryptManager.getInstance().decode("FV8xNFE1J1wxPw==")) != 1) {
				Instance.sound1Up.Play ();
			} else {
				Instance.sound1Up.Stop ();

			}
		}

		public static void PlayerShoot() {
			if (PlayerPrefs.GetInt (EncryptManager.getInstance().decode("FV8xNFE1J1wxPw==")) != 1) {
				Instance.soundPlayerShoot.Play ();
			} else {
				Instance.soundPlayerShoot.Stop ();

			}
		}

		public static void EnemyShoot() {
			if (PlayerPrefs.GetInt (EncryptManager.getInstance().decode("FV8xNFE1J1wxPw==")) != 1) {
				Instance.soundEnemyShoot.Play ();
			} else {
				Instance.soundEnemyShoot.Stop ();

			}
		}

		public static void ToSupper() {
			if (PlayerPrefs.GetInt (EncryptManager.getInstance().decode("FV8xNFE1J1wxPw==")) != 1) {
				Instance.soundToSupper.Play ();
			} else {
				Instance.soundToSupper.Stop ();

			}
		}

		public static void Jump() {
			if (PlayerPrefs.GetInt (EncryptManager.getInstance().decode("FV8xNFE1J1wxPw==")) != 1) {
				Instance.soundJump.Play ();
			} else {
				Instance.soundJump.Stop ();

			}
		}

		public static void BigJump() {
			if (PlayerPrefs.GetInt (EncryptManager.getInstance().decode("FV8xNFE1J1wxPw==")) != 1) {
				Instance.soundBigJump.Play ();
			} else {
				Instance.soundBigJump.Stop ();

			}
		}

		public static void EnemyDie() {
			if (PlayerPrefs.GetInt (EncryptManager.getInstance().decode("FV8xNFE1J1wxPw==")) != 1) {
				Instance.enemyDie.Play ();
			} else {
				Instance.enemyDie.Stop ();

			}
		}

		public static void EnemyFly_Die() {
			if (PlayerPrefs.GetInt (EncryptManager.getInstance().decode("FV8xNFE1J1wxPw==")) != 1) {
				Instance.enemyFly_Die.Play ();
			} else {
				Instance.enemyFly_Die.Stop ();

			}
		}

		public static void Brick_Break() {
			if (PlayerPrefs.GetInt (EncryptManager.getInstance().decode("FV8xNFE1J1wxPw==")) != 1) {
				Instance.brickBreak.Play ();
			} else {
				Instance.brickBreak.Stop ();

			}
		}

		/// <summary>
		/// AudioSource.Play restarts a clip that is already playing, so coins picked up in quick
		/// succession cut each other off instead of overlapping.
		/// </summary>
		public static void Coin() {
			if (PlayerPrefs.GetInt (EncryptManager.getInstance().decode("FV8xNFE1J1wxPw==")) != 1) {
				Instance.coin.Play ();
			} else {
				Instance.coin.Stop ();

			}
		}

		public static void Bullet_Trigger_Brick() {
			if (PlayerPrefs.GetInt (EncryptManager.getInstance().decode("FV8xNFE1J1wxPw==")) != 1) {
				Instance.bullet_Trigger_Brick.Play ();
			} else {
				Instance.bullet_Trigger_Brick.Stop ();

			}
		}

		public static void Not_Trigger_Brick() {
			if (PlayerPrefs.GetInt (EncryptManager.getInstance().decode("FV8xNFE1J1wxPw==")) != 1) {
				Instance.not_Trigger_Brick.Play ();
			} else {
				Instance.not_Trigger_Brick.Stop ();

			}
		}

		public static void PlayerDie() {
			if (PlayerPrefs.GetInt (EncryptManager.getInstance().decode("FV8xNFE1J1wxPw==")) != 1) {
				Instance.player_Die.Play ();
			} else {
				Instance.player_Die.Stop ();

			}
		}

		public static void GameOver() {
			if (PlayerPrefs.GetInt (EncryptManager.getInstance().decode("FV8xNFE1J1wxPw==")) != 1) {
				Instance.gameOver.Play ();
			} else {
				Instance.gameOver.Stop ();

			}
		}

		public static void ItemShow() {
			if (PlayerPrefs.GetInt (EncryptManager.getInstance().decode("FV8xNFE1J1wxPw==")) != 1) {
				Instance.itemShow.Play ();
			} else {
				Instance.itemShow.Stop ();

			}
		}

		public static void KeoCo() {
			if (PlayerPrefs.GetInt (EncryptManager.getInstance().decode("FV8xNFE1J1wxPw==")) != 1) {
				Instance.keoCo.Play ();
			} else {
				Instance.keoCo.Stop ();

			}
		}
		/// <summary>
		/// This only plays or stops the pause clip and changes no game state.
		/// </summary>
		public static void Pause() {
			if (PlayerPrefs.GetInt (EncryptManager.getInstance().decode("FV8xNFE1J1wxPw==")) != 1) {
				Instance.pause.Play ();
			} else {
				Instance.pause.Stop ();

			}
		}

		public static void ToSmall() {
			if (PlayerPrefs.GetInt (EncryptManager.getInstance().decode("FV8xNFE1J1wxPw==")) != 1) {
				Instance.toSmall.Play ();
			} else {
				Instance.toSmall.Stop ();

			}
		}

		/// <summary>
		/// Like the others, this does nothing useful if the trigger_item field was left unassigned
		/// on the prefab.
		/// </summary>
		public static void Trigger_Item() {
			if (PlayerPrefs.GetInt (EncryptManager.getInstance().decode("FV8xNFE1J1wxPw==")) != 1) {
				Instance.trigger_item.Play ();
			} else {
				Instance.trigger_item.Stop ();

			}
		}



	}
}
