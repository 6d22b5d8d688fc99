// Stand-in for PathologicalGames' SpawnPool: spawns its prefabs by name, reusing what was
// despawned.
using System.Collections.Generic;
using UnityEngine;

namespace PathologicalGames
{
	public class SpawnPool : MonoBehaviour
	{
		public string poolName;
		public List<GameObject> prefabs = new List<GameObject>();
		List<Transform> despawned = new List<Transform>();

		void Awake()
		{
			PoolManager.Pools[poolName] = this;
		}

		public Transform Spawn(string prefabName, Vector3 pos, Quaternion rot)
		{
			Transform spawned = despawned.Find(t => t.name == prefabName);
			if (spawned != null)
				despawned.Remove(spawned);
			else
			{
				spawned = ((GameObject)Instantiate(prefabs.Find(p => p.name == prefabName), pos, rot)).transform;
				spawned.parent = transform;
			}
			spawned.position = pos;
			spawned.gameObject.SetActive(true);
			return spawned;
		}

		public void Despawn(Transform instance)
		{
			instance.gameObject.SetActive(false);
			despawned.Add(instance);
		}
	}
}
