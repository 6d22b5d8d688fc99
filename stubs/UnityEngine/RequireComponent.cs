// Stand-in for the Unity engine's RequireComponent attribute: AddComponent adds the named type.
namespace UnityEngine
{
	public class RequireComponent : System.Attribute
	{
		public System.Type type;

		public RequireComponent(System.Type type)
		{
			this.type = type;
		}
	}
}
