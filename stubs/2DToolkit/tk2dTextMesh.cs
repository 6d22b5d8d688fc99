// Stand-in for 2D Toolkit's tk2dTextMesh: a text in the world, in a sorting order.
using UnityEngine;

public class tk2dTextMesh : MonoBehaviour
{
	public string text = "";
	public int SortingOrder;
}
