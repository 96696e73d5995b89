/*
 * A global pause. Pause sets the time scale to zero, shows the pause screen and dispatches PAUSE.
 * Play restores either the slow-motion floor or the platform scale and dispatches PLAY. The close
 * command is linked to pause only after startGame, and the static paused flag is reset when the
 * scene's instance is destroyed.
 */
using UnityEngine;

public class PauseGame : MonoBehaviour
{
    public static string PAUSE = "PAUSE_DISPATCH";
    public static string PLAY = "PAUSE_CANCEL_DISPATCH";

    public PauseScreen pauseScreen;

	static PauseGame root;

	private static bool _Paused;

	void Awake()
	{
		root = this;
		EventManager.AddEventListener("startGame", addListenerPause);
	}

	/// <summary>
	/// Once the run starts the start label is gone, so the close command pauses from here on.
	/// </summary>
	void addListenerPause()
	{
		// The handler removes itself, so only the first startGame adds the close listener.
		EventManager.RemoveEventListener("startGame", addListenerPause);
		Controls.ControlManager.AddListener(Controls.ControlManager.CommandType.close, pause);
    }

	public void pause()
	{
		// Ignored when already paused, or when a started run is no longer in play.
		if (Paused || (Game.Started && !Game.PlayState))
			return;

		Pause();
	}

	public static bool Paused
	{
		get
		{
			return _Paused;
		}
	}

	public static void Pause()
	{
		if (root == null)
			return;

		Time.timeScale = 0;
		root.pauseScreen.showPause();
		_Paused = true;
		EventManager.DispatchEvent(PAUSE);
	}

	public static void Play()
	{
		if (root == null)
		{
			print("WOOOW!!! Add PauseGame on Screen");
			return;
		}

        if (FreezeTimeController.FreezeMode)
            Time.timeScale = FreezeTimeController.MIN_TIME_SCALE;
        else
            Time.timeScale = StateItemForPlatform.TIME_SCALE;
        // Uses the same 0.02 ratio as FreezeTimeController.setTimeScale, so physics steps keep
        // their length in game time after resuming.
        Time.fixedDeltaTime = Time.timeScale * 0.02f;

        _Paused = false;
		EventManager.DispatchEvent(PLAY);
	}

	void OnDestroy()
	{
		_Paused = false;
		EventManager.RemoveEventListener("startGame", addListenerPause);
		Controls.ControlManager.RemoveListener(Controls.ControlManager.CommandType.close, pause);
	}
}
