// Stand-in for the Unity engine's Collider2D: an axis-aligned area around its object.
namespace UnityEngine
{
	public class Collider2D : Behaviour
	{
		internal virtual Vector2 Min
		{
			get { return transform.position; }
		}

		internal virtual Vector2 Max
		{
			get { return transform.position; }
		}

		internal bool Overlaps(Collider2D other)
		{
			return Min.x <= other.Max.x && other.Min.x <= Max.x && Min.y <= other.Max.y && other.Min.y <= Max.y;
		}
	}
}
