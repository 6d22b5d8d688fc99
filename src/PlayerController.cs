using UnityEngine;

public class PlayerController : MonoBehaviour
{
	// The pipe the player stands in, set and cleared by MatCongController.
	public GameObject matCongTrigger;
}
