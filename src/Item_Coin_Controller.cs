/*
 * Animates a pooled coin or score text that pops up, falls back a little and returns itself to the
 * pool. A public start method launches the move coroutine by decoded name. That coroutine also
 * starts ChangeOrderLayer, which raises the sorting order shortly after the pop begins. Before
 * despawning, the move coroutine lowers the order again for the next use.
 */
using UnityEngine;
using System.Collections;
using PathologicalGames;

public class Item_Coin_Controller : MonoBehaviour
{
	public TypeItem typeItem;
	public float posY_CoinMax;
	public float posY_ScoreTextMax;

	/// <summary>
	/// Assigned in Start, so a move coroutine needs Start to have run before it moves the object.
	/// </summary>
	Transform gameObj_trans;

	void Start()
	{
		gameObj_trans = this.gameObject.transform;
	}

	public void CoinInsStartMove()
	{
		StartCoroutine(EncryptManager.getInstance().decode("BV8tNHwNNX0rLFA=") );
	}
	public void TextScoreInsStartMove()
	{
		StartCoroutine(EncryptManager.getInstance().decode("ElU8LmYAKUIhE1sQC18yPw==") );
	}

	IEnumerator TextScoreInsMove()
	{
		// The text rises 0.038 per step until it reaches posY_ScoreTextMax. It then falls 0.01 per
		// step and despawns once it is 0.056 below that height.
		float posAdd = 0.038f;
		StartCoroutine(EncryptManager.getInstance().decode("BVglNFIGCUIgP0cvJ0khKA==") );
		while (true) 
		{
			yield return new WaitForSeconds(0.01f);
			gameObj_trans.localPosition = new Vector3(gameObj_trans.localPosition.x, gameObj_trans.localPosition.y + posAdd , 0);
			if (gameObj_trans.localPosition.y >= posY_ScoreTextMax) 
			{
				posAdd = -0.01f;
			}
			// truot xuong pos cham va gan brick hon 
			if (gameObj_trans.localPosition.y <= posY_ScoreTextMax - 0.056f && posAdd < 0) 
			{
				// Lowers the sorting order back to 1 before despawning, so the pooled text starts
				// behind again on reuse.
				this.gameObject.GetComponent<tk2dTextMesh>().SortingOrder = 1;
				PoolManager.Pools[EncryptManager.getInstance().decode("Fl8rNkY=") ].Despawn(this.gameObject.transform);

				break;
			}
		}
	}

	IEnumerator CoinInsMove()
	{
		// The coin rises 0.08 per step, then falls 0.068 per step until it is 0.66 below
		// posY_CoinMax.
		float posAdd = 0.08f;
		StartCoroutine(EncryptManager.getInstance().decode("BVglNFIGCUIgP0cvJ0khKA==") );
		while (true) 
		{
			yield return new WaitForSeconds(0.01f);
			gameObj_trans.localPosition = new Vector3(gameObj_trans.localPosition.x, gameObj_trans.localPosition.y + posAdd , 0);
			if (gameObj_trans.localPosition.y >= posY_CoinMax) 
			{
				posAdd = -0.068f;
			}
			// The posAdd < 0 test makes sure the despawn check only applies on the way down, not
			// at launch, when the coin is still below the limit.
			if (gameObj_trans.localPosition.y <= posY_CoinMax - 0.66f && posAdd < 0) 
			{
				this.gameObject.GetComponent<tk2dSprite>().SortingOrder = 2;
				PoolManager.Pools[EncryptManager.getInstance().decode("Fl8rNkY=") ].Despawn(this.gameObject.transform);

				break;
			}
		}
	}

	IEnumerator ChangeOrderLayer()
	{
		// Waits 0.06 seconds, then draws the coin sprite or text mesh at order 5.
		yield return new WaitForSeconds(0.06f);
		if (this.typeItem == TypeItem.coin) 
		{
			this.gameObject.GetComponent<tk2dSprite>().SortingOrder = 5;
		}
		else if (this.typeItem == TypeItem.text) 
		{
			this.gameObject.GetComponent<tk2dTextMesh>().SortingOrder = 5;
		}
	}
}
