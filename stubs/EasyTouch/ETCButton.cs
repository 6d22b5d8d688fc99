// Stand-in for Easy Touch Controls' ETCButton: an on-screen button that the scripts only show and
// hide.
using UnityEngine;

public class ETCButton : MonoBehaviour
{
}
