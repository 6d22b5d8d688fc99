// Stand-in for the Unity engine's Rigidbody2D: a body that is not kinematic falls under gravity
// and moves by its velocity.
namespace UnityEngine
{
	public class Rigidbody2D : Component
	{
		public bool isKinematic;
		public float gravityScale = 1;
		public float mass = 1;
		public Vector2 velocity;
		public float angularVelocity;
		Vector2 force;
		float torque;

		public void AddForce(Vector2 force)
		{
			this.force = this.force + force;
		}

		public void AddTorque(float torque)
		{
			this.torque += torque;
		}

		internal void Simulate(float deltaTime)
		{
			if (isKinematic)
				return;
			velocity = velocity + force * (deltaTime / mass) + new Vector2(0, -9.81f * gravityScale * deltaTime);
			angularVelocity += torque * deltaTime / mass;
			force = new Vector2(0, 0);
			torque = 0;
			transform.position = transform.position + (Vector3)(velocity * deltaTime);
		}
	}
}
