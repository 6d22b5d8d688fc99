// Stand-in for the Unity engine's BoxCollider2D: a box of the given size centred on its object.
namespace UnityEngine
{
	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = new Vector2(1, 1);

		internal override Vector2 Min
		{
			get { return new Vector2(transform.position.x - size.x / 2, transform.position.y - size.y / 2); }
		}

		internal override Vector2 Max
		{
			get { return new Vector2(transform.position.x + size.x / 2, transform.position.y + size.y / 2); }
		}
	}
}
