using UnityEngine;

/// <summary>
/// The bomb button's mode: turning it on sets the bomb off, which blows up every monster; the
/// blast turns the mode off again.
/// </summary>
public class BombController : MonoBehaviour
{
	private bool modeBomb;

	public void enableModeBomb()
	{
		if (modeBomb)
		{
			return;
		}
		modeBomb = true;
		EventManager.DispatchEvent("atomic_bomb_boom");
	}

	public void disableModeBomb()
	{
		modeBomb = false;
	}
}
