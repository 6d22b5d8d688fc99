// Stand-in for the Unity engine's Collider2D: an axis-aligned area around its object.
namespace UnityEngine
{
	public abstract class Collider2D : Behaviour
	{
		internal abstract Vector2 Min { get; }

		internal abstract Vector2 Max { get; }

		internal bool Overlaps(Collider2D other)
		{
			return Min.x <= other.Max.x && other.Min.x <= Max.x && Min.y <= other.Max.y && other.Min.y <= Max.y;
		}
	}
}
