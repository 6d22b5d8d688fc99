// Stand-in for Prime31's CharacterController2D: moves its object's box by a delta, stopping at
// the boxes of the layers in platformMask.
using System;
using UnityEngine;

namespace Prime31
{
	public class CharacterController2D : MonoBehaviour
	{
		public LayerMask platformMask = 1;
		public bool isGrounded;
		public Vector3 velocity;
		public event Action<RaycastHit2D> onControllerCollidedEvent;
		public event Action<Collider2D> onTriggerEnterEvent;
		public event Action<Collider2D> onTriggerExitEvent;

		public void move(Vector3 deltaMovement)
		{
			BoxCollider2D box = GetComponent<BoxCollider2D>();
			Vector3 start = transform.position;
			float dx = Sweep(box, deltaMovement.x, 0);
			transform.position = start + new Vector3(dx, 0);
			float dy = Sweep(box, deltaMovement.y, 1);
			transform.position = start + new Vector3(dx, dy);
			isGrounded = deltaMovement.y < 0 && dy > deltaMovement.y;
			if (Time.deltaTime > 0)
				velocity = new Vector3(dx, dy) / Time.deltaTime;
			if (dx != deltaMovement.x && onControllerCollidedEvent != null)
				onControllerCollidedEvent(new RaycastHit2D { normal = new Vector2(dx < deltaMovement.x ? -1 : 1, 0) });
			if (dy != deltaMovement.y && onControllerCollidedEvent != null)
				onControllerCollidedEvent(new RaycastHit2D { normal = new Vector2(0, dy > deltaMovement.y ? 1 : -1) });
		}

		// How far the box gets along one axis before it meets a platform.
		float Sweep(BoxCollider2D box, float delta, int axis)
		{
			const float skin = 0.0001f;
			// Only enabled BoxCollider2D platforms stop the move here, whereas Prime31's
			// controller casts rays that any 2D collider on a platformMask layer can stop.
			foreach (GameObject go in Engine.Live())
			{
				BoxCollider2D other = go.GetComponent<BoxCollider2D>();
				if (other == null || other == box || !other.enabled || !go.activeInHierarchy || !platformMask.Has(go.layer))
					continue;
				int across = 1 - axis;
				if (Get(box.Min, across) >= Get(other.Max, across) - skin || Get(other.Min, across) >= Get(box.Max, across) - skin)
					continue;
				if (delta > 0 && Get(box.Max, axis) <= Get(other.Min, axis) + skin)
					delta = Math.Min(delta, Get(other.Min, axis) - Get(box.Max, axis));
				else if (delta < 0 && Get(box.Min, axis) >= Get(other.Max, axis) - skin)
					delta = Math.Max(delta, Get(other.Max, axis) - Get(box.Min, axis));
			}
			return delta;
		}

		static float Get(Vector2 v, int axis)
		{
			return axis == 0 ? v.x : v.y;
		}

		void OnTriggerEnter2D(Collider2D col)
		{
			if (onTriggerEnterEvent != null)
				onTriggerEnterEvent(col);
		}

		void OnTriggerExit2D(Collider2D col)
		{
			if (onTriggerExitEvent != null)
				onTriggerExitEvent(col);
		}
	}
}
