// Stand-in for the Unity engine's Physics2D: line casts against the boxes of the loaded scene.
namespace UnityEngine
{
	public static class Physics2D
	{
		// The nearest enabled box of an active object on a layer in the mask that the line from
		// start to end crosses.
		public static RaycastHit2D Linecast(Vector2 start, Vector2 end, int layerMask)
		{
			RaycastHit2D nearest = new RaycastHit2D { fraction = 2 };
			foreach (GameObject go in Engine.Live())
			{
				BoxCollider2D box = go.GetComponent<BoxCollider2D>();
				if (box == null || !box.enabled || !go.activeInHierarchy || !((LayerMask)layerMask).Has(go.layer))
					continue;
				float enter = 0, leave = 1;
				Vector2 normal = new Vector2(0, 0);
				if (!Slab(start.x, end.x, box.Min.x, box.Max.x, ref enter, ref leave, ref normal, new Vector2(1, 0))
					|| !Slab(start.y, end.y, box.Min.y, box.Max.y, ref enter, ref leave, ref normal, new Vector2(0, 1)))
					continue;
				if (enter < nearest.fraction)
					nearest = new RaycastHit2D { collider = box, normal = normal, fraction = enter };
			}
			if (nearest.collider == null)
				nearest.fraction = 0;
			return nearest;
		}

		static bool Slab(float from, float to, float min, float max, ref float enter, ref float leave, ref Vector2 normal, Vector2 axis)
		{
			float d = to - from;
			if (d == 0)
				return from >= min && from <= max;
			float t1 = (min - from) / d, t2 = (max - from) / d;
			if (t1 > t2)
			{
				float t = t1;
				t1 = t2;
				t2 = t;
			}
			if (t1 > enter)
			{
				enter = t1;
				normal = axis * (d > 0 ? -1 : 1);
			}
			if (t2 < leave)
				leave = t2;
			return enter <= leave;
		}
	}
}
