// Stand-in for NGUI's UISprite: a picture on screen, here blank.
using UnityEngine;

public class UISprite : MonoBehaviour
{
}
