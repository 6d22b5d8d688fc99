/*
 * Runs a ground, flying or vertical-moving enemy. Before it moves, it waits until the camera's
 * right edge comes near it. Each frame after that, Update moves it through the
 * CharacterController2D and turns it around at ledges and bricks. Deaths arrive through EnemyDie,
 * which picks a routine by typeEnemy, or through EnemyDie_TriggerHead, which throws the body off
 * with physics. Both set enemyDie, which stops all movement in Update, and both post a score text.
 * Enemy2 uses enemyRuaReady, enemyRuaRunning and enemyDie together as a two-stage shell state.
 * Enemy4 rises and sinks through coroutines that start each other by name, and it has a timed
 * shooting loop.
 */
using UnityEngine;
using System.Collections;
using Prime31;

public class EnemyController : MonoBehaviour
{
	public TypeEnemy typeEnemy;
	public bool enemyCanDoiHuong;
	[HideInInspector]
	public float normalizedHorizontalSpeed;

	public float gravity = -25f;
	public float runSpeed = 6.8f;
	/// <summary>
	/// Used as the Lerp rate while grounded; inAirDamping takes its place in the air.
	/// </summary>
	public float groundDamping = 20f; // how fast do we change direction? higher means faster
	public float inAirDamping = 5f;
	
	private CharacterController2D _controller;
	private tk2dSpriteAnimator _animator;
	/// <summary>
	/// Set only when the enemy flips, so the probe points stay on the side it is heading toward.
	/// </summary>
	private RaycastHit2D _lastControllerColliderHit;
	private Vector3 _velocity;
	private float postCamera_StartRun;
	private float postCamera_EnemyOutX;
	private float postCamera_EnemyOutY;
	private bool startRun = false;
	public bool enemyDie = false;// bool nay dieu khien startrun = fa
	public bool enemyDieTriggerHead = false;// enemy run on ground
	public float numScoreEnemyDie;
	public bool enemyRuaReady = true;
	private bool enemyRuaRunning = false; 
	private bool enemyRuaIsVer2 = false; // enemy rua flip Y or die 
	public int posEnemy3FlyMax;
	// enemy4
	public float posEnemy4Max;
	public float posEnemy4Min;
	public float posEnemyShootMin;
	public float posEnemyShootMax;
	private bool enemy4Up = true;
	/// <summary>
	/// Fraction of the box collider width ahead of the centre where the ledge probe is cast. The
	/// sign is flipped on every turn.
	/// </summary>
	private float revert = 0.38f; // vi tri revert speed enemy
	/// <summary>
	/// Same as revert but for the brick probe, further ahead at 0.56 of the width. The two signs
	/// always flip together.
	/// </summary>
	private float revertBrick = 0.56f; // vi tri revert speed enemy
	public LayerMask groundMask; // ground
	private BoxCollider2D boxCollider2dIns;
	private EdgeCollider2D edgeColliderIns;
	private EdgeCollider2D edgeColliderChildIns;
	private Rigidbody2D rigidbodyIns;
	public Transform transformCache; // chua vt enemy siu nguoi 
	public LayerMask groundMaskBrick; // brick
	/// <summary>
	/// Caches the colliders and the rigidbody that the death routines disable or reuse. The edge
	/// collider is taken from child 0, so the prefab must have that child.
	/// </summary>
	void Awake()
	{
		boxCollider2dIns = this.GetComponent<BoxCollider2D> ();
		edgeColliderIns = this.transform.GetComponent<EdgeCollider2D> ();
		edgeColliderChildIns = this.transform.GetChild (0).GetComponent<EdgeCollider2D> ();
		rigidbodyIns = this.GetComponent<Rigidbody2D> ();
		this.transformCache = this.gameObject.transform;
		// vi tri xuat hien enemy

		postCamera_StartRun = MainScene.Instance.postRightCamera.localPosition.x + 
			MainScene.Instance.cameraObj.localPosition.x + 0.58f ;

		_animator = GetComponent<tk2dSpriteAnimator>();

		// listen to some events for illustration purposes
		_controller = GetComponent<CharacterController2D>();
		// The controller's events are subscribed here; the trigger handlers below are empty.
		_controller.onControllerCollidedEvent += onControllerCollider;
		_controller.onTriggerEnterEvent += onTriggerEnterEvent;
		_controller.onTriggerExitEvent += onTriggerExitEvent;
		// A start speed of -0.12 with runSpeed 6.8 gives a target of about -0.82 units per second,
		// so the enemy walks left.
		this.normalizedHorizontalSpeed = -0.12f;
		// Enemy4 does not walk in EnemyStartRun. Instead it starts two coroutines by decoded name
		// for its vertical motion and shooting.
		if (typeEnemy == TypeEnemy.Enemy4) 
		{
			StartCoroutine(EncryptManager.getInstance().decode("A14hN0xXGX0rLFA2Ng==") );
			StartCoroutine(EncryptManager.getInstance().decode("A14hN0xXGWMwO0cXFVgrNUE=") );
		}
	}

	#region Event Listeners
	void onControllerCollider(RaycastHit2D hit)
	{
		if (hit.normal.y == 1f)
			return;
	}
	
	void onTriggerEnterEvent(Collider2D col)
	{
	}
	
	void onTriggerExitEvent(Collider2D col)
	{
	}
	#endregion

	void OnTriggerEnter2D(Collider2D col)
	{
		if (col.CompareTag(EncryptManager.getInstance().decode("BEItOV4=")) )//brick
		{
			// Records this enemy on the brick's controller, so the brick side can find the enemy
			// standing on it.
			col.gameObject.GetComponent<Brick_Item_Controller>().enemyOnBrick = gameObject;
		}
		else if (col.CompareTag(EncryptManager.getInstance().decode("A14hN0w=")) || col.CompareTag(EncryptManager.getInstance().decode("A14hN0xR")) || col.CompareTag(EncryptManager.getInstance().decode("A14hN0xRAlkh")) ) // mario skill 
		{
			// Only a shell that is moving (second stage of Enemy2Die) kills the enemy it touches.
			// A stopped shell has no effect here.
			if (typeEnemy == TypeEnemy.Enemy2 && enemyRuaRunning)
			{
				PriraDor.SoundManager.EnemyDie();
				col.GetComponent<EnemyController>().EnemyDie_TriggerHead();
			}
		}
		else if (col.CompareTag(EncryptManager.getInstance().decode("AlU3LkcMP38xLg==")) ) // gameover col enemy
		{
			// Setting enemyDie stops Update from moving it, so the object is not driven while
			// inactive.
			enemyDie = true;
			this.gameObject.SetActive(false);
		}
	}

	void OnTriggerExit2D(Collider2D col)
	{
		if (col.CompareTag(EncryptManager.getInstance().decode("BEItOV4=") ) )
		{
			// Clears the link only if it still points at this enemy, so a second enemy that
			// entered the brick later is not unregistered.
			if (col.gameObject.GetComponent<Brick_Item_Controller>().enemyOnBrick == this.gameObject)
			{
				col.gameObject.GetComponent<Brick_Item_Controller>().enemyOnBrick = null;
			}
		}
	}

	void Update()
	{
		if (enemyDie == false) 
		{
			// Until startRun is set, the enemy is frozen. The threshold is recomputed each frame
			// because the camera moves.
			if (startRun == false) 
			{
				postCamera_StartRun = MainScene.Instance.postRightCamera.localPosition.x + 
					MainScene.Instance.cameraObj.localPosition.x + 1.88f ;
				
				// Example: postRightCamera x 4 plus camera x 10 plus 1.88 gives 15.88. An enemy at
				// local x 15.5 starts moving, and one at 16.2 keeps waiting.
				if (postCamera_StartRun >= this.transformCache.localPosition.x) 
				{
					EnemyStartRun ();
					startRun = true;
					// The colliders are only switched on once the enemy activates, so an enemy
					// ahead of the camera is not hit.
					this.boxCollider2dIns.enabled = true;
					edgeColliderChildIns.enabled = true;
					this.edgeColliderIns.enabled = true;
				}
			} 
			else // enemy chay tu canh trai sang
			{
				EnemyStartRun ();
				// enemy doi huong
				if (enemyCanDoiHuong)
				{
					// Casts 0.28 units straight down from a point revert times the box width ahead
					// of the centre. Example: a width of 0.5 places the point 0.19 units ahead.
					RaycastHit2D hitEnemyDoiHuong = Physics2D.Linecast
					(new Vector3(transformCache.position.x - this.boxCollider2dIns.size.x * this.revert, transformCache.position.y) ,
					 new Vector3(transformCache.position.x - this.boxCollider2dIns.size.x * this.revert, transformCache.position.y - 0.28f),
					 this.groundMask);
					// No ground under the leading edge means a ledge. Speed, facing and both probe
					// signs reverse together, so the next probes look the new way.
					if (hitEnemyDoiHuong.collider == null )
					{
						//enemy doi huong.
						this.normalizedHorizontalSpeed = -this.normalizedHorizontalSpeed;
						transformCache.localScale = new Vector3(-transformCache.localScale.x, transformCache.localScale.y, transformCache.localScale.z);
						this.revertBrick *= -1;
						this.revert *= -1;
					}
				}
				// enemy doi huong tu lai neu no cham phai brick
				RaycastHit2D hitEnemyBrick = Physics2D.Linecast
				(new Vector3(transformCache.position.x - this.boxCollider2dIns.size.x * this.revertBrick, transformCache.position.y - 0.28f) ,
				 new Vector3(transformCache.position.x - this.boxCollider2dIns.size.x * this.revertBrick, transformCache.position.y + 0.1f),
				 this.groundMaskBrick);
				if (hitEnemyBrick.collider != null )
				{
					//enemy doi huong.
					this.normalizedHorizontalSpeed = -this.normalizedHorizontalSpeed;
					transformCache.localScale = new Vector3(-transformCache.localScale.x, transformCache.localScale.y, transformCache.localScale.z);
					this.revertBrick *= -1;
					this.revert *= -1;
				}
			}

		}
	}

	/// <summary>
	/// Runs the movement for one frame and is called only from Update. Types other than Enemy3,
	/// Enemy1 and Enemy2 fall through unmoved.
	/// </summary>
	void EnemyStartRun()
	{
		// Fly
		if (typeEnemy == TypeEnemy.Enemy3) 
		{
			if (_controller.isGrounded)
			{
				// The int overload of Random.Range excludes its upper bound, so ran lies in 2 to
				// posEnemy3FlyMax minus 1. Example: ran 4 with gravity -25 gives sqrt(100), a jump
				// speed of 10.
				int ran = Random.Range(2, this.posEnemy3FlyMax );
				_velocity.y = Mathf.Sqrt(ran * 1 * -gravity);
			}
			var smoothedMovementFactor = _controller.isGrounded ? groundDamping : inAirDamping; // how fast do we change direction?
			// Lerp eases toward the target speed. Example: ground damping 20 at a frame time of
			// 0.016 gives a factor of 0.32, so 32% of the gap closes each frame.
			_velocity.x = Mathf.Lerp(_velocity.x, normalizedHorizontalSpeed * runSpeed, Time.deltaTime * smoothedMovementFactor);
			_velocity.y += gravity * Time.deltaTime;
			_controller.move( _velocity * Time.deltaTime);
			// Reads back the controller's velocity, which reflects collisions during move, so a
			// blocked axis does not keep building speed.
			_velocity = _controller.velocity;
		}
		// Enemy1, Enemy2
		else if(typeEnemy == TypeEnemy.Enemy1 || typeEnemy == TypeEnemy.Enemy2)
		{
			if (_controller.isGrounded)
			{
				// Zeroing the vertical speed on the ground stops gravity from adding up while the
				// enemy stands on a surface.
				_velocity.y = 0;
			}
			var smoothedMovementFactor = _controller.isGrounded ? groundDamping : inAirDamping; // how fast do we change direction?
			_velocity.x = Mathf.Lerp(_velocity.x, normalizedHorizontalSpeed * runSpeed, Time.deltaTime * smoothedMovementFactor);
			_velocity.y += gravity * Time.deltaTime;
			_controller.move( _velocity * Time.deltaTime);
			_velocity = _controller.velocity;
		}
	}

	IEnumerator EnemyStartDestroy()
	{
		yield return new WaitForSeconds(1.1f);
		this.gameObject.SetActive(false);
	}

	/// <summary>
	/// Kills the enemy by knocking it off: sound, a score of 100, 200 or 300 by type, and for
	/// Enemy3 and Enemy4 a death animation.
	/// </summary>
	public void EnemyDie_TriggerHead()
	{
		enemyDie = true;
		enemyDieTriggerHead = true;
		PriraDor.SoundManager.EnemyFly_Die();
		if (typeEnemy == TypeEnemy.Enemy1)
		{
			MainScene.Instance.InstanceTextScore(100, this.transformCache.position);
		}
		else if (typeEnemy == TypeEnemy.Enemy2)
		{
			MainScene.Instance.InstanceTextScore(200, this.transformCache.position);
			// A kicked shell's pending tag reset would mark it alive again after the controller is gone.
			StopCoroutine(EncryptManager.getInstance().decode("BVglNFIGElEjH1sGK0l2") );
		}
		else if (typeEnemy == TypeEnemy.Enemy3) 
		{
			MainScene.Instance.InstanceTextScore(300, this.transformCache.position);
			_animator.Play(EncryptManager.getInstance().decode("A14hN0xQGXQtPw==") );
		}
		else if (typeEnemy == TypeEnemy.Enemy4)
		{
			MainScene.Instance.InstanceTextScore(300, this.transformCache.position);
			_animator.Play(EncryptManager.getInstance().decode("A14hN0xXGXQtPw==") );
			StopEnemy4Coroutines();
		}
		// tat khi tieu diet enemy bay
		_controller.platformMask = int.MinValue;
		this.transformCache.GetChild(0).gameObject.SetActive(false);
		this.boxCollider2dIns.enabled = false;
		this.edgeColliderIns.enabled = false;
		this.GetComponent<tk2dSprite>().SortingOrder = 5;
		// After the controller is destroyed, the now dynamic rigidbody with gravity, a push and a
		// spin carries the body down. Sorting order 5 draws it in front.
		Destroy(_controller);
		rigidbodyIns.isKinematic = false;
		rigidbodyIns.gravityScale = 1f;
		rigidbodyIns.AddForce(new Vector2(15, 26 ) );
		rigidbodyIns.velocity = new Vector2(0, 1);
		rigidbodyIns.AddTorque(-126);
		StartCoroutine(EncryptManager.getInstance().decode("A14hN0wwMlE2LnEGNUQ2NUw=") );
	}
	
	/// <summary>
	/// Sends a death request to the routine for typeEnemy. The flag only matters to Enemy2, where
	/// true sends the shell left and false sends it right.
	/// </summary>
	public void EnemyDie(bool enemy2Left)// true = left != right
	{
		if (typeEnemy == TypeEnemy.Enemy1)
		{
			Enemy1Die();
		}
		else if (typeEnemy == TypeEnemy.Enemy2)
		{
			Enemy2Die(enemy2Left);
		}
		else if (typeEnemy == TypeEnemy.Enemy3) 
		{
			Enemy3Die();
		}
		else if (typeEnemy == TypeEnemy.Enemy4) // enemy shoot mario
		{
			Enemy4Die();
		}
	}

	public void Enemy1Die()
	{
		PriraDor.SoundManager.EnemyDie();
		this.boxCollider2dIns.enabled = false;
		this.edgeColliderIns.enabled = false;
		this.transformCache.GetChild(0).gameObject.SetActive(false);
		enemyDie = true;
		MainScene.Instance.InstanceTextScore(100, this.transformCache.position);
		// Death path for Enemy1: colliders and child 0 off, a score of 100, and a deactivation
		// coroutine started by decoded name.
		_animator.Play(EncryptManager.getInstance().decode("I14hN0xSGV0lKgQ8Ilkh") );

		StartCoroutine(EncryptManager.getInstance().decode("A14hN0wwMlE2LnEGNUQ2NUw=") );
	}

	public void Enemy3Die()// bay
	{
		PriraDor.SoundManager.EnemyFly_Die();
		this.boxCollider2dIns.enabled = false;
		this.edgeColliderIns.enabled = false;
		this.transformCache.GetChild(0).gameObject.SetActive(false);
		enemyDie = true;
		MainScene.Instance.InstanceTextScore(300, this.transformCache.position);
		_animator.Play(EncryptManager.getInstance().decode("A14hN0xQGXQtPw==") );
		
		StartCoroutine(EncryptManager.getInstance().decode("A14hN0wwMlE2LnEGNUQ2NUw=") );
	}
	/// <summary>
	/// Handles the two-stage shell. The first call stops it (enemyDie true halts Update) and retags
	/// it. A call while enemyDie is true kicks it at high speed.
	/// </summary>
	public void Enemy2Die(bool enemy2Left)
	{
		PriraDor.SoundManager.EnemyDie();
		_animator.Play(EncryptManager.getInstance().decode("I14hN0xRGV0lKgQ8Ilkh") );
		// Repeated calls are ignored while enemyRuaReady is false. The coroutine started at the
		// end decides when it is set again, and EnemyRuaReady does so after 0.1 seconds.
		if (this.enemyRuaReady == true)
		{
			this.enemyRuaReady = false;// encapculation
			if (this.enemyDie == false)// lan 1
			{
				this.gameObject.tag = EncryptManager.getInstance().decode("A14hN0xRAlkh");
				this.enemyDie = true;
				this.enemyRuaRunning = false;// set len trang thai rua ready xong, enemy cho, chap careful lan 2
				this.enemyRuaIsVer2 = true;// trang thai rua cham lan 2, dung lai
			} // end lan 1
			else if (this.enemyDie == true) // lan 2
			{
				// Stopping the coroutine before starting it again makes repeated kicks restart one
				// timer instead of stacking copies. StopCoroutine by string only stops coroutines
				// that were started by string.
				StopCoroutine(EncryptManager.getInstance().decode("BVglNFIGElEjH1sGK0l2") );
				StartCoroutine(EncryptManager.getInstance().decode("BVglNFIGElEjH1sGK0l2") );
				this.enemyRuaRunning = true; // true = rua
				// With the 0.12 speed magnitude, the target becomes 3.84 units per second instead
				// of about 0.82.
				this.runSpeed = 32;// true tang toc va van toc
				if (enemy2Left) // khong doi huong
				{
					// A left kick flips only if the shell is heading right. Turning is the same
					// four-step flip that Update uses.
					if (this.normalizedHorizontalSpeed > 0)
					{
						//enemy doi huong nguoc voi hien tai vd rua (dang bay trai chuyen bay phai doi rua lan 2)
						this.normalizedHorizontalSpeed = -this.normalizedHorizontalSpeed;
						transformCache.localScale = new Vector3(-transformCache.localScale.x, transformCache.localScale.y, transformCache.localScale.z);
						this.revertBrick *= -1;
						this.revert *= -1;
					}
				}
				else
				{
					if (this.normalizedHorizontalSpeed < 0)
					{
						//enemy doi huong.
						this.normalizedHorizontalSpeed = -this.normalizedHorizontalSpeed;
						transformCache.localScale = new Vector3(-transformCache.localScale.x, transformCache.localScale.y, transformCache.localScale.z);
						this.revertBrick *= -1;
						this.revert *= -1;
					}
				}
			} // end lan 2

			// set tra lai trang thai enemy
			StartCoroutine(EncryptManager.getInstance().decode("A14hN0wxM1EWP1QHPw==") );
		}
	}
	
	/// <summary>
	/// Ends the debounce that Enemy2Die sets.
	/// </summary>
	IEnumerator EnemyRuaReady()
	{
		yield return new WaitForSeconds(0.1f);
		this.enemyRuaReady = true;
	}
	
	/// <summary>
	/// Clears enemyDie, so Update moves the shell again, and sets its tag to a decoded value.
	/// </summary>
	IEnumerator ChangeTagEnemy2()
	{
		yield return new WaitForSeconds(0.18f);
		this.enemyDie = false;
		this.gameObject.tag = EncryptManager.getInstance().decode("A14hN0xR");
	}
	//////////////////////////////////////////////////////////////////enemy4///////////////////////////////////////////
	IEnumerator Enemy4_MoveUp()
	{
		// At 0.012 per step, one step at most per frame because the wait is shorter than a frame,
		// a rise of 1 unit takes about 84 steps.
		float posAdd = 0.012f;
		// enemy4Up records the current direction for Enemy4_Shoot.
		this.enemy4Up = true;
		while (true) 
		{
			yield return new WaitForSeconds(0.008f);
			transformCache.localPosition = new Vector3(transformCache.localPosition.x, transformCache.localPosition.y + posAdd, 0);
			if (transformCache.localPosition.y >= this.posEnemy4Max ) 
			{
				// When it reaches posEnemy4Max it starts the coroutine with this decoded name and
				// leaves the loop, so only one movement loop runs at a time.
				StartCoroutine(EncryptManager.getInstance().decode("A14hN0xXGX0rLFAnKUcq") );
				break;
			}
		}
	}
	
	IEnumerator Enemy4_MoveDown()
	{
		this.enemy4Up = false;
		float posAdd = 0.012f;
		while (true) 
		{
			yield return new WaitForSeconds(0.008f);
			transformCache.localPosition = new Vector3(transformCache.localPosition.x, transformCache.localPosition.y - posAdd, 0 );
			if (transformCache.localPosition.y <= this.posEnemy4Min ) 
			{
				// Mirror of the upward case: it reverses at posEnemy4Min.
				StartCoroutine(EncryptManager.getInstance().decode("A14hN0xXGX0rLFA2Ng==") );
				break;
			}
		}
	}

	public void Enemy4Die()
	{
		// Death path for Enemy4. The coroutines are stopped before the death animation, so no
		// later frame can move the enemy or fire.
		this.boxCollider2dIns.enabled = false;
		this.edgeColliderIns.enabled = false;
		StopEnemy4Coroutines();
		this.transformCache.GetChild(0).gameObject.SetActive(false);
		enemyDie = true;
		PriraDor.SoundManager.EnemyFly_Die();
		MainScene.Instance.InstanceTextScore(300, this.transformCache.position);
		_animator.Play(EncryptManager.getInstance().decode("A14hN0xXGXQtPw==") );
		StartCoroutine(EncryptManager.getInstance().decode("A14hN0wwMlE2LnEGNUQ2NUw=") );
	}
	/// <summary>
	/// The movement coroutines, the shoot loop and a shot or animation it has started are all
	/// stopped, since any of them may be running when the enemy dies.
	/// </summary>
	void StopEnemy4Coroutines()
	{
		StopCoroutine(EncryptManager.getInstance().decode("A14hN0xXGX0rLFA2Ng==") );
		StopCoroutine(EncryptManager.getInstance().decode("A14hN0xXGX0rLFAnKUcq") );
		StopCoroutine(EncryptManager.getInstance().decode("A14hN0xXGWMwO0cXFVgrNUE=") );
		StopCoroutine(EncryptManager.getInstance().decode("A14hN0xXGWMsNVoX") );
		StopCoroutine(EncryptManager.getInstance().decode("A14hN0xXGXEqM1gCMlkrNHMPPw==") );
	}
	// Enemy4 start shoot mario
	IEnumerator Enemy4_StartShoot()
	{
		// Every 2.2 seconds it fires, but only while y is within posEnemyShootMin to
		// posEnemyShootMax and the enemy has activated.
		while (true) 
		{
			yield return new WaitForSeconds(2.2f);
			if (transformCache.localPosition.y >= this.posEnemyShootMin)
			{
				if (transformCache.localPosition.y <= this.posEnemyShootMax)
				{
					if (startRun == true)
					{
						StartCoroutine(EncryptManager.getInstance().decode("A14hN0xXGWMsNVoX") ); // animation shoot 
						_animator.Play(EncryptManager.getInstance().decode("A14hN0xXGWMsNVoX") );
						StartCoroutine(EncryptManager.getInstance().decode("A14hN0xXGXEqM1gCMlkrNHMPPw==") ); // shoot off
					}
				}
			}
		}
		
	}

	IEnumerator Enemy4_Shoot()
	{
		yield return new WaitForSeconds(0.26f);
		PriraDor.SoundManager.EnemyShoot();
		// Takes a bullet from the pool at the origin, then places it 0.6 left of and 0.18 below
		// the enemy in either direction.
		Transform bulletEnemyIns = PathologicalGames.PoolManager.Pools[EncryptManager.getInstance().decode("Fl8rNkY=") ].Spawn(EncryptManager.getInstance().decode("BEUoNlAXGXUqP1gacg=="),
				                                                                               Vector3.zero, Quaternion.identity);
		bulletEnemyIns.GetComponent<BulletEnemy_Controller>().DestroyBulletEnemyWhenOut();
		if (enemy4Up)
		{
			bulletEnemyIns.localPosition = new Vector3(this.transformCache.localPosition.x - 0.6f, this.transformCache.localPosition.y - 0.18f , 0);
		}
		else 
		{
			bulletEnemyIns.localPosition = new Vector3(this.transformCache.localPosition.x - 0.6f, this.transformCache.localPosition.y - 0.18f , 0);
		}
	}

	/// <summary>
	/// Plays an animation 0.526 seconds after it starts.
	/// </summary>
	IEnumerator Enemy4_AnimationFly()
	{
		yield return new WaitForSeconds(0.526f);
		_animator.Play(EncryptManager.getInstance().decode("A14hN0xXGXYoIw==") );
	}

}
