/*
 * Holds the exit popup and caches the first HomeScene that FindObjectOfType returns for Instance.
 */
using UnityEngine;

public class HomeScene : MonoBehaviour
{
	public GameObject popupExit;

	private static HomeScene _instance;
	public static HomeScene Instance
	{
		get
		{
			if (_instance == null)
				_instance = FindObjectOfType<HomeScene>();
			return _instance;
		}
	}
}
