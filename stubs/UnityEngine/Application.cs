// Stand-in for the Unity engine's Application: scene loads go to Engine; a URL opened or a quit
// asked for is recorded, since there is no browser or window here.
namespace UnityEngine
{
	public static class Application
	{
		public static string openedURL;
		public static bool quitRequested;

		public static void LoadLevel(string name)
		{
			if (Engine.scenes.ContainsKey(name))
				Engine.pendingScene = name;
			else
				Debug.LogError("Scene '" + name + "' couldn't be loaded");
		}

		public static void OpenURL(string url)
		{
			openedURL = url;
		}

		public static void Quit()
		{
			quitRequested = true;
		}
	}
}
