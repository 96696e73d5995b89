using System.Collections.Generic;
using UnityEngine.Events;

/// <summary>
/// Global events by name. A listener is removed by the same delegate that added it; listeners may
/// add or remove listeners while an event is being dispatched.
/// </summary>
public class EventManager
{
	private static readonly Dictionary<string, List<UnityAction>> Listeners = new Dictionary<string, List<UnityAction>>();

	public static void AddEventListener(string eventName, UnityAction listener)
	{
		List<UnityAction> list;
		if (!Listeners.TryGetValue(eventName, out list))
		{
			list = new List<UnityAction>();
			Listeners.Add(eventName, list);
		}
		list.Add(listener);
	}

	public static void RemoveEventListener(string eventName, UnityAction listener)
	{
		List<UnityAction> list;
		if (Listeners.TryGetValue(eventName, out list))
		{
			list.Remove(listener);
		}
	}

	/// <summary>
	/// Calls the listeners registered when the dispatch starts, skipping any removed on the way.
	/// </summary>
	public static void DispatchEvent(string eventName)
	{
		List<UnityAction> list;
		if (!Listeners.TryGetValue(eventName, out list))
		{
			return;
		}
		foreach (UnityAction listener in list.ToArray())
		{
			if (list.Contains(listener))
			{
				listener();
			}
		}
	}
}
