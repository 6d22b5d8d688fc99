/*
 * Moves an item up from its start position by 0.51 units in 0.005 steps until it reaches that
 * height, then leaves it there. Start records the target and starts a coroutine by decoded name.
 */
using UnityEngine;
using System.Collections;
using PathologicalGames;

public class Item_Controller : MonoBehaviour
{
	float posY_Idle;

	void Start()
	{
		posY_Idle = this.transform.localPosition.y + 0.51f ;
		StartCoroutine(EncryptManager.getInstance().decode("CFEpBXgMMFURKg==") );
	}

	void Update()
	{
		
	}

	IEnumerator Nam_MoveUp()
	{
		float posAdd = 0.005f;
		while (true) 
		{
			yield return new WaitForSeconds(0.005f);
			this.transform.localPosition = new Vector3(this.transform.localPosition.x, this.transform.localPosition.y + posAdd , 0);
			if (this.transform.localPosition.y >= posY_Idle)
			{
				
				// Leaving the loop ends the coroutine, so the item stays at or slightly above
				// posY_Idle.
				break;
			}
		}
	}

}
