using UnityEngine;
using System.Collections;
using PathologicalGames;

public class BulletEnemy_Controller : MonoBehaviour
{
	public float speed = 5f;

	public void DestroyBulletEnemyWhenOut()
	{
		StartCoroutine(FlyWhenOut());
	}

	/// <summary>
	/// Flies left each frame and goes back to the pool once past the camera's left edge.
	/// </summary>
	IEnumerator FlyWhenOut()
	{
		while (true)
		{
			yield return null;
			transform.localPosition = new Vector3(transform.localPosition.x - speed * Time.deltaTime, transform.localPosition.y, 0);
			if (MainScene.Instance.postLeftCamera.localPosition.x + MainScene.Instance.cameraObj.localPosition.x - 3.98f >= transform.localPosition.x)
			{
				PoolManager.Pools[EncryptManager.getInstance().decode("Fl8rNkY=")].Despawn(transform);
				break;
			}
		}
	}
}
