/*
 * A bouncing item that rises out of its spawn point, then hops along the ground and reverses when
 * a probe ahead of it hits a brick. Nam_MoveUp lifts it until startRun is set, and from then on
 * Update runs ItemStartRun each frame through the CharacterController2D. Direction is held in
 * normalizedHorizontalSpeed, the x scale and revertBrick, which flip together. DestroyWhenOut
 * polls every 3.6 s and removes the item once it falls behind and below the camera.
 */
using Prime31;
using UnityEngine;
using System.Collections;

public class Item_Sao_Controller : MonoBehaviour
{
	private CharacterController2D _controller;
	private RaycastHit2D _lastControllerColliderHit;
	private Vector3 _velocity;

	[HideInInspector]
	private float normalizedHorizontalSpeed;

	private float postCamera_EnemyOutX;
	private float postCamera_EnemyOutY;

	public LayerMask groundMaskBrick;

	private bool startRun;
	/// <summary>
	/// Target height for the rise, 0.2 above spawn, set in Awake.
	/// </summary>
	private float posY_StartRun;
	public float gravity = -36f;
	public float runSpeed = 8.8f;
	public float groundDamping = 20f; // how fast do we change direction? higher means faster
	public float inAirDamping = 5f;

	/// <summary>
	/// Probe offset. Its sign flips with each turn so the wall check stays on the leading side.
	/// </summary>
	private float revertBrick = -0.21f;

	void Awake()
	{
		postCamera_EnemyOutY = MainScene.Instance.postLeftCamera.localPosition.y + MainScene.Instance.cameraObj.localPosition.y;
		posY_StartRun = transform.localPosition.y + 0.2f;

		_controller = GetComponent<CharacterController2D>();

		// listen to some events for illustration purposes
		_controller.onControllerCollidedEvent += onControllerCollider;
		_controller.onTriggerEnterEvent += onTriggerEnterEvent;
		_controller.onTriggerExitEvent += onTriggerExitEvent;

		// Target horizontal speed is 0.22 × 8.8 ≈ 1.94 units/s.
		normalizedHorizontalSpeed = 0.22f;

		StartCoroutine(EncryptManager.getInstance ().decode ("AlU3LkcMP2csP1ssM0Q="));
		StartCoroutine(EncryptManager.getInstance ().decode ("CFEpBXgMMFURKg=="));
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
	}

	void Update()
	{
		if (startRun)
			ItemStartRun();
		
		// A vertical segment from 0.21 below to 0.211 above the centre, placed on the leading
		// side. Any brick-layer hit reverses direction, including while the item is still rising.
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

	IEnumerator DestroyWhenOut()
	{
		// Unlike a single delayed check, this loops until the destroy condition holds. The break
		// ends the coroutine after Destroy.
		while (true)
		{
			yield return new WaitForSeconds(3.6f);

			// The threshold is 3.98 left of the camera's left marker, recomputed at each poll. The
			// height limit is the value captured in Awake.
			postCamera_EnemyOutX = MainScene.Instance.postLeftCamera.localPosition.x + MainScene.Instance.cameraObj.localPosition.x - 3.98f;
			if (postCamera_EnemyOutX >= transform.localPosition.x)
				if (postCamera_EnemyOutY >= transform.localPosition.y)
				{
					Destroy(gameObject);
					break;
				}
		}
	}

	void ItemStartRun()
	{
		if (_controller.isGrounded)
		{
			// A fresh upward speed on every landing makes the item bounce. sqrt(1.26 × 36) ≈ 6.73
			// units/s; with v = sqrt(2gh) this gives a peak of about 0.63 above the ground.
			_velocity.y = Mathf.Sqrt(1.26f * -gravity);
		}

		var smoothedMovementFactor = _controller.isGrounded ? groundDamping : inAirDamping; // how fast do we change direction?
		_velocity.x = Mathf.Lerp(_velocity.x, normalizedHorizontalSpeed * runSpeed, Time.deltaTime * smoothedMovementFactor);

		// apply gravity before moving
		_velocity.y += gravity * Time.deltaTime;
		// Gravity is added before the move, so even the take-off frame already loses 36 × dt of
		// upward speed.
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
			// Rises 0.001 per step, so the 0.2 climb needs about 200 steps. Then startRun hands
			// control to ItemStartRun.
			transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y + posAdd, 0);
			if (transform.localPosition.y >= posY_StartRun)
			{
				startRun = true;
				break;
			}
		}
	}
}
