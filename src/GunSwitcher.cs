using Powerups;
using UnityEngine;
using UnityEngine.Events;

/// <summary>
/// Arms the drone gun that a picked-up container names and puts the others away.
/// </summary>
public class GunSwitcher : MonoBehaviour
{
	/// <summary>
	/// One gun for each of EVENTS, in the same order.
	/// </summary>
	[SerializeField]
	private IGun[] guns;

	private static readonly string[] EVENTS = {
		PowerupEvents.GUN_NORMAL, PowerupEvents.GUN_THREE_SHOOTS, PowerupEvents.GUN_THREE_DIFFERENT_VECTORS,
		PowerupEvents.GUN_POWERBALL, PowerupEvents.GUN_FORCE_FIELD
	};

	private UnityAction[] listeners;

	void Awake()
	{
		listeners = new UnityAction[EVENTS.Length];
		for (int i = 0; i < EVENTS.Length; i++)
		{
			int index = i;
			listeners[i] = () => Switch(index);
			EventManager.AddEventListener(EVENTS[i], listeners[i]);
		}
	}

	void Switch(int index)
	{
		for (int i = 0; i < guns.Length; i++)
		{
			if (i == index)
			{
				guns[i].Activate();
			}
			else
			{
				guns[i].Deactivate();
			}
		}
	}

	void OnDestroy()
	{
		for (int i = 0; i < EVENTS.Length; i++)
		{
			EventManager.RemoveEventListener(EVENTS[i], listeners[i]);
		}
	}
}
