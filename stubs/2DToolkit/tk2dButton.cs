// Stand-in for 2D Toolkit's tk2dButton: the button that hands itself to the method it calls.
using UnityEngine;

public class tk2dButton : MonoBehaviour
{
}
