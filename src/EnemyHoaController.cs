/*
 * Moves an enemy up from its scene position by 1.011 units and back. It uses fixed-step coroutines
 * that start each other by decoded name, each after a pause. Start decides at random whether the
 * cycle begins at all, and after what delay. The object deactivates when it touches the tagged
 * collider, and a kill posts a score of 300.
 */
using UnityEngine;
using System.Collections;

public class EnemyHoaController : MonoBehaviour
{
	bool isStopRun = false;
	float posDown;
	float posUp;
	public int numRandomRunMax = 16;

	void Start()
	{
		// posDown and posUp bound the travel. They are measured once, so the enemy must be at its
		// lowest position when it starts.
		posDown = this.transform.localPosition.y;
		posUp = posDown + 1.011f;
		// Whole values 1 to 15 divided by 10 give 0.1 to 1.5. The test at 1.0 passes for 10 of the
		// 15 values, so about two thirds start moving.
		float ran1 = Random.Range(1, numRandomRunMax )/ 10.0f;
		// Gives a first delay of 0.1 to 3.5 seconds, so enemies placed together do not move in
		// step.
		float ran = Random.Range(1, 36) / 10.0f;
		if (ran1 <= 1.0f) 
		{
			StartCoroutine(Start_MoveUp_Fist(ran) );
		}
	}

	void OnTriggerEnter2D(Collider2D col)
	{
		if (col.CompareTag(EncryptManager.getInstance().decode("AlU3LkcMP38xLg==")) ) // gameover col enemy
		{
			this.gameObject.SetActive(false);
		}
	}

	IEnumerator Start_MoveUp_Fist(float time)
	{
		yield return new WaitForSeconds(time);
		StartCoroutine(EncryptManager.getInstance().decode("A14hN0w8C18yP2AT") );
	}

	IEnumerator Start_MoveUp()
	{
		yield return new WaitForSeconds(2.68f);
		StartCoroutine(EncryptManager.getInstance().decode("A14hN0w8C18yP2AT") );
	}


	IEnumerator Enemy_MoveUp()
	{
		// At 0.008 per step, one step at most per frame, the 1.011 unit climb takes about 127
		// steps.
		float posAdd = 0.008f;
		while (true) 
		{
			yield return new WaitForSeconds(0.01f);
			this.transform.localPosition = new Vector3(
				                         this.transform.localPosition.x, this.transform.localPosition.y + posAdd, 0);
			if (this.transform.localPosition.y >= posUp) 
			{
				StartCoroutine(EncryptManager.getInstance().decode("FUQlKEE8C18yP3EMMV4=") );
				break;
			}
		}
	}

	IEnumerator Start_MoveDown()
	{
		yield return new WaitForSeconds(2);
		StartCoroutine(EncryptManager.getInstance().decode("A14hN0w8C18yP3EMMV4=") );
	}

	IEnumerator Enemy_MoveDown()
	{
		// The loop stops at posDown or below, so the last step may end slightly under the start
		// height.
		float posAdd = 0.008f;
		while (true) 
		{
			yield return new WaitForSeconds(0.01f);
			this.transform.localPosition = new Vector3(
				this.transform.localPosition.x, this.transform.localPosition.y - posAdd, 0);
			if (this.transform.localPosition.y <= posDown) 
			{
				StartCoroutine(EncryptManager.getInstance().decode("FUQlKEE8C18yP2AT") );
				break;
			}
		}
	}

	public void EnemyHoa_Die()
	{
		MainScene.Instance.InstanceTextScore(300, this.transform.position);
		this.gameObject.SetActive(false);
	}

}
