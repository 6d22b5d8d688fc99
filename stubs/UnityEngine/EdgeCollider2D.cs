// Stand-in for the Unity engine's EdgeCollider2D: a line through its object, one unit long by
// default.
namespace UnityEngine
{
	public class EdgeCollider2D : Collider2D
	{
		public Vector2[] points = { new Vector2(-0.5f, 0), new Vector2(0.5f, 0) };

		internal override Vector2 Min
		{
			get { return transform.position + new Vector3(System.Math.Min(points[0].x, points[1].x), System.Math.Min(points[0].y, points[1].y)); }
		}

		internal override Vector2 Max
		{
			get { return transform.position + new Vector3(System.Math.Max(points[0].x, points[1].x), System.Math.Max(points[0].y, points[1].y)); }
		}
	}
}
