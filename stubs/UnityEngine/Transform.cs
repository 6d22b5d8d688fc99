// Stand-in for the Unity engine's Transform: position relative to the parent, scale and children.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component
	{
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1, 1, 1);
		internal List<Transform> children = new List<Transform>();
		Transform parentValue;

		public Transform parent
		{
			get { return parentValue; }
			set
			{
				Vector3 world = position;
				if ((object)parentValue != null)
					parentValue.children.Remove(this);
				parentValue = value;
				if ((object)value != null)
					value.children.Add(this);
				position = world;
			}
		}

		public Vector3 position
		{
			// Parent rotation and scale are ignored here; Unity applies both to world position.
			get { return (object)parentValue == null ? localPosition : parentValue.position + localPosition; }
			set { localPosition = (object)parentValue == null ? value : value - parentValue.position; }
		}

		public int childCount
		{
			get { return children.Count; }
		}

		public Transform GetChild(int index)
		{
			return children[index];
		}
	}
}
