using UnityEngine;

/// <summary>
/// Simple script that activates the specified target object when OnClick() gets triggered on this object.
/// </summary>

[AddComponentMenu("NGUI/Interaction/Button Activate")]
public class UIButtonActivate : MonoBehaviour
{
	/// <summary>
	/// Object that will be activated.
	/// </summary>

	public GameObject target;

	/// <summary>
	/// State that will be applied to the target when the button is clicked.
	/// </summary>

	public bool state = true;

	void OnClick ()
	{
		// With state false this deactivates the target; a null target makes clicks do nothing.
		if (target != null) NGUITools.SetActive(target, state);
	}
}
