using UnityEngine;

/// <summary>
/// Language selection screen works both with Unity's UI as well as NGUI.
/// </summary>

[RequireComponent(typeof(UIPopupList))]
[AddComponentMenu("NGUI/Interaction/Language Selection")]
public class LanguageSelection : MonoBehaviour
{
	UIPopupList mList;

	/// <summary>
	/// Filling the list in Awake puts the items in place before any Start runs.
	/// </summary>
	void Awake () { mList = GetComponent<UIPopupList>(); Refresh(); }

	void Start ()
	{
		// UIPopupList.current is the list raising this change.
		EventDelegate.Add(mList.onChange, () => { Localization.language = UIPopupList.current.value; });
	}

	/// <summary>
	/// Localization is ready. Refresh the contents.
	/// </summary>

	public void Refresh ()
	{
		// Does nothing until both the list and the known languages exist; public so it can run
		// again later.
		if (mList != null && Localization.knownLanguages != null)
		{
			mList.items.Clear();

			for (int i = 0, imax = Localization.knownLanguages.Length; i < imax; ++i)
				mList.items.Add(Localization.knownLanguages[i]);

			mList.value = Localization.language;
		}
	}
}
