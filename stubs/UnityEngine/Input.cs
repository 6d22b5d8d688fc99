// Stand-in for the Unity engine's Input: the example and tests hold keys down.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Input
	{
		public static HashSet<KeyCode> held = new HashSet<KeyCode>();

		public static bool GetKey(KeyCode key)
		{
			return held.Contains(key);
		}
	}
}
