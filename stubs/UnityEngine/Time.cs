// Stand-in for the Unity engine's Time, advanced by Engine.Step.
namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale = 1;
		public static float deltaTime;
		public static float time;
		public static int frameCount;
	}
}
