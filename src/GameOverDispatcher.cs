/*
 * A static entry point that raises gameOver and levelFiled through the scene instance, either at
 * once or after a delay. It also clears dynamic-level progress when a continue has been used.
 */
using UnityEngine;

public class GameOverDispatcher : MonoBehaviour
{
	private static GameOverDispatcher instance;

	void Awake()
	{
		instance = this;
	}

	public static void DispatchGameOver(float delay = 0)
	{
        if (instance == null)
        {
            Debug.Log("Add GameOverDispatcher On Scene CYKA!");
            return;
        }

		instance.dispatchGameOver(delay);
	}

	private void dispatchGameOver(float delay = 0)
	{
		if (delay == 0)
		{
			dispatch();
		}
		else
		{
			// Invoke finds dispatch by its name, so renaming that method breaks delayed calls; the
			// delay runs in scaled game time.
			this.Invoke("dispatch", delay);
		}
	}

    void dispatch()
    {
        EventManager.DispatchEvent("gameOver");
        EventManager.DispatchEvent("levelFiled");
        if (ContinuousGameController.ContiniousUsed)
            EventManager.DispatchEvent("clear_dynamic_level_progress");
    }
}
