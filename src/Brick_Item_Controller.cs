using UnityEngine;

public class Brick_Item_Controller : MonoBehaviour
{
	// The enemy and the item standing on this brick, set and cleared by their triggers.
	public GameObject enemyOnBrick;
	public GameObject namOnBrick;
}
