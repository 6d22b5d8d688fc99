// Stand-in for the Unity engine's RaycastHit2D: what a line met, null when nothing.
namespace UnityEngine
{
	public struct RaycastHit2D
	{
		public Collider2D collider;
		public Vector2 normal;
		public float fraction;
	}
}
