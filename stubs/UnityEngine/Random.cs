// Stand-in for the Unity engine's Random.
namespace UnityEngine
{
	public static class Random
	{
		static System.Random random = new System.Random();

		// Whole numbers from min up to max, max left out.
		public static int Range(int min, int max)
		{
			return max <= min ? min : random.Next(min, max);
		}
	}
}
