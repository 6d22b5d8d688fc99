using UnityEngine;

public class UIUtils
{
	/// <summary>
	/// Loads the named prefab from Resources into the held instance when there is none yet; the
	/// copy can be kept across scene loads and set active.
	/// </summary>
	public static void LoadPrefab<T>(ref T instance, string prefabName, bool dontDestroyOnLoad, bool active) where T : Component
	{
		if (instance != null)
			return;
		GameObject obj = Object.Instantiate(Resources.Load<GameObject>(prefabName), Vector3.zero, Quaternion.identity) as GameObject;
		if (dontDestroyOnLoad)
			Object.DontDestroyOnLoad(obj);
		obj.SetActive(active);
		instance = obj.GetComponent<T>();
	}
}
