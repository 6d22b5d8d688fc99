/*
 * An item that rises out of its spawn point and then walks along the ground, turning round when it
 * meets a brick. Nam_MoveUp raises it in small steps until startRun is set. After that, Update
 * calls ItemStartRun each frame, which moves it through the CharacterController2D with smoothed
 * horizontal speed and gravity. The walking direction is held in three values that always flip
 * together: normalizedHorizontalSpeed, the sign of the x scale, and revertBrick. While it overlaps
 * a tagged brick, it records itself in that brick's namOnBrick.
 */
using Prime31;
using UnityEngine;
using System.Collections;

public class Item_Nam_Controller : MonoBehaviour
{
	private CharacterController2D _controller;
	private RaycastHit2D _lastControllerColliderHit;
	/// <summary>
	/// Carried over between frames and replaced after each move by the controller's own velocity,
	/// so motion that a collision stopped does not build up.
	/// </summary>
	private Vector3 _velocity;

	[HideInInspector]
	public float normalizedHorizontalSpeed;

	private float postCamera_EnemyOutX;
	private float postCamera_EnemyOutY;

	public LayerMask groundMaskBrick;

	private bool startRun;
	private bool readyTriggerHead;
	private float posY_StartRun;
	public float gravity = -25f;
	public float runSpeed = 6f;
	public float groundDamping = 20f; // how fast do we change direction? higher means faster
	public float inAirDamping = 5f;

	/// <summary>
	/// Horizontal offset of the wall probe, measured against the position. Starting at -0.21 puts
	/// the probe 0.21 to the right, ahead of the initial positive speed; each turn negates it.
	/// </summary>
	private float revertBrick = -0.21f;


	void Awake()
	{
		// Captured once here, so DestroyWhenOut compares against the camera height at spawn time
		// rather than the current one.
		postCamera_EnemyOutY = MainScene.Instance.postLeftCamera.localPosition.y + MainScene.Instance.cameraObj.localPosition.y;
		// Nam_MoveUp stops rising and enables running once the item is 0.56 above its spawn
		// height.
		posY_StartRun = transform.localPosition.y + 0.56f;

		_controller = GetComponent<CharacterController2D>();

		// listen to some events for illustration purposes
		_controller.onControllerCollidedEvent += onControllerCollider;
		_controller.onTriggerEnterEvent += onTriggerEnterEvent;
		_controller.onTriggerExitEvent += onTriggerExitEvent;

		normalizedHorizontalSpeed = 0.12f;

		// The coroutines are started by names decoded at runtime.
		StartCoroutine(EncryptManager.getInstance ().decode ("AlU3LkcMP2csP1ssM0Q="));
		StartCoroutine(EncryptManager.getInstance ().decode ("CFEpBXgMMFURKg=="));
		StartCoroutine(EncryptManager.getInstance ().decode ("FFUlPkw3NFkjPVARDlUlPg=="));
	}

	#region Event Listeners

	void onControllerCollider(RaycastHit2D hit)
	{
		// bail out on plain old ground hits cause they arent very interesting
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
		if (col.CompareTag (EncryptManager.getInstance ().decode ("BEItOV4=")))
		{
			col.gameObject.GetComponent<Brick_Item_Controller>().namOnBrick = gameObject;
		}
	}

	/// <summary>
	/// Has no effect while the item is still rising. Otherwise it flips speed, facing and probe
	/// side together, exactly as a wall hit in Update does.
	/// </summary>
	public void Change_normalizedHorizontalSpeed()
	{
		if (startRun)
		{
			normalizedHorizontalSpeed = -normalizedHorizontalSpeed;
			transform.localScale = new Vector3(-transform.localScale.x, transform.localScale.y, transform.localScale.z);
			revertBrick *= -1;
		}
	}
		

	void OnTriggerExit2D(Collider2D col)
	{
		// Only clears the link if the brick still points to this item, so leaving one brick cannot
		// erase a link that another item set.
		if (col.CompareTag (EncryptManager.getInstance ().decode ("BEItOV4=")) && col.gameObject.GetComponent<Brick_Item_Controller>().namOnBrick == gameObject)
			col.gameObject.GetComponent<Brick_Item_Controller>().namOnBrick = null;
	}

	void Update()
	{
		if (startRun)
			ItemStartRun();
		
		// A vertical probe from 0.21 below to 0.211 above the centre, at x minus revertBrick. For
		// example, at x = 5 it starts at 5.21. Any hit on groundMaskBrick turns the item round,
		// and this check runs even before startRun.
		RaycastHit2D hit = Physics2D.Linecast(new Vector3(transform.position.x - revertBrick, transform.position.y - 0.21f),
			new Vector3(transform.position.x - revertBrick, transform.position.y + 0.211f),
			groundMaskBrick);
		Debug.DrawLine(new Vector3(transform.position.x - revertBrick, transform.position.y - 0.21f),
			new Vector3(transform.position.x - revertBrick, transform.position.y + 0.211f), Color.blue);
		if (hit.collider != null)
		{
			normalizedHorizontalSpeed = -normalizedHorizontalSpeed;
			transform.localScale = new Vector3(-transform.localScale.x, transform.localScale.y, transform.localScale.z);
			revertBrick *= -1;
		}
	}

	IEnumerator ReadyTriggerHead()
	{
		yield return new WaitForSeconds(1.16f);
		readyTriggerHead = true;
	}

	IEnumerator DestroyWhenOut()
	{
		yield return new WaitForSeconds(5.1f);
			// Runs once after 5.1 s. The item is destroyed only if it is at or left of 3.98 beyond
			// the camera's left edge and also not above the height saved in Awake.
			postCamera_EnemyOutX = MainScene.Instance.postLeftCamera.localPosition.x + MainScene.Instance.cameraObj.localPosition.x - 3.98f;
			if (postCamera_EnemyOutX >= transform.localPosition.x)
				if (postCamera_EnemyOutY >= transform.localPosition.y)
				{
					Destroy(gameObject);
				}
	}

	void ItemStartRun()
	{
		if (_controller.isGrounded)
		{
			// Resetting vertical speed on the ground before gravity is added leaves only one frame
			// of downward pull, so the controller stays grounded instead of fall speed
			// accumulating.
			_velocity.y = 0;
		}

		var smoothedMovementFactor = _controller.isGrounded ? groundDamping : inAirDamping; // how fast do we change direction?
		// Eases toward 0.12 × 6 = 0.72 units/s. At 60 fps on the ground the factor is 20/60 ≈
		// 0.33, so about a third of the gap closes each frame.
		_velocity.x = Mathf.Lerp(_velocity.x, normalizedHorizontalSpeed * runSpeed, Time.deltaTime * smoothedMovementFactor);

		// apply gravity before moving
		_velocity.y += gravity * Time.deltaTime;
		_controller.move(_velocity * Time.deltaTime);

		// grab our current _velocity to use as a base for all calculations
		_velocity = _controller.velocity;
	}

	IEnumerator Nam_MoveUp()
	{
		float posAdd = 0.001f;
		while (true)
		{
			yield return new WaitForSeconds(0.005f);
			// Steps of 0.001 cover the 0.56 rise in about 560 steps. Each wait lasts at least one
			// frame, so the rise takes at least 560 frames.
			transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y + posAdd, 0);
			if (transform.localPosition.y >= posY_StartRun)
			{
				startRun = true;
				break;
			}
		}
	}
}
