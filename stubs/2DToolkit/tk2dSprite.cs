// Stand-in for 2D Toolkit's tk2dSprite: a sprite drawn in a sorting order, here blank.
using UnityEngine;

public class tk2dSprite : MonoBehaviour
{
	public int SortingOrder;
}
