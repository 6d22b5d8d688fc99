// Stand-in for the Unity engine's AudioSource: there is no sound device, so it keeps whether it
// plays and how often it was started.
namespace UnityEngine
{
	public class AudioSource : Behaviour
	{
		public bool isPlaying;
		public int plays;

		public void Play()
		{
			isPlaying = true;
			plays++;
		}

		public void Stop()
		{
			isPlaying = false;
		}
	}
}
