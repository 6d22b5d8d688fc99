// Stand-in for the Unity engine's AddComponentMenu attribute.
namespace UnityEngine
{
	public class AddComponentMenu : System.Attribute
	{
		public AddComponentMenu(string menuName)
		{
		}
	}
}
