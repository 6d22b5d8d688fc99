// Stand-in for NGUI's UILabel: a text on screen with its colour.
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text = "";
	public Color color = Color.white;
}
