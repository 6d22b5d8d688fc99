// Stand-in for NGUI's UIPopupList: a list of items, one of them chosen; a new choice raises
// onChange with current set to the list.
using System.Collections.Generic;
using UnityEngine;

public class UIPopupList : MonoBehaviour
{
	public static UIPopupList current;
	public List<string> items = new List<string>();
	public List<EventDelegate> onChange = new List<EventDelegate>();
	string selected;

	public string value
	{
		get { return selected; }
		set
		{
			if (selected == value)
				return;
			selected = value;
			UIPopupList previous = current;
			current = this;
			EventDelegate.Execute(onChange);
			current = previous;
		}
	}
}
