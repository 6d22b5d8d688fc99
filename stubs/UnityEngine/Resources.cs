// Stand-in for the Unity engine's Resources: prefabs by name, put there by the example.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Resources
	{
		static Dictionary<string, Object> assets = new Dictionary<string, Object>();

		public static void Add(string name, GameObject prefab)
		{
			assets[name] = Engine.Prefab(prefab);
		}

		public static T Load<T>(string name) where T : Object
		{
			Object asset;
			return assets.TryGetValue(name, out asset) ? asset as T : null;
		}
	}
}
