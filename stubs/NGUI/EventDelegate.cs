// Stand-in for NGUI's EventDelegate: callbacks kept in a list and run together.
using System.Collections.Generic;

public class EventDelegate
{
	public delegate void Callback();

	Callback callback;

	public static void Add(List<EventDelegate> list, Callback callback)
	{
		list.Add(new EventDelegate { callback = callback });
	}

	public static void Execute(List<EventDelegate> list)
	{
		foreach (EventDelegate item in list.ToArray())
			item.callback();
	}
}
