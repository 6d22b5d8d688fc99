// Stand-in for 2D Toolkit's tk2dSpriteAnimator: keeps the name of the clip it was told to play.
using UnityEngine;

public class tk2dSpriteAnimator : MonoBehaviour
{
	public string clipPlaying;

	public void Play(string name)
	{
		clipPlaying = name;
	}
}
