/*
 * Turns up, right, left and bottom control commands into rotate events for the rest of the game. A
 * direction pressed before the run starts calls Game.StartGame. Once the run has started, moves
 * are dropped while paused, outside play state, at time scale zero, or after gameOver sets the
 * static Block flag.
 */
using UnityEngine;
using Controls;
using Utils;

public class MoveController : MonoBehaviour
{
	private float defaultTimeTrail;

	[SerializeField]
	private TrailRenderer trailMoving;

	string lastVector = string.Empty;

    public Game game;

	/// <summary>
	/// Block is static, so Start clears it for each new scene.
	/// </summary>
	public static bool Block = false;

	void Awake()
	{
		defaultTimeTrail = trailMoving.time;
		trailMoving.gameObject.SetActive(false);

        ControlManager.AddListener(ControlManager.CommandType.up, up);
		ControlManager.AddListener(ControlManager.CommandType.right, right);
		ControlManager.AddListener(ControlManager.CommandType.left, left);
		ControlManager.AddListener(ControlManager.CommandType.bottom, bottom);
	}

	void Start()
	{
		Block = false;
		EventManager.AddEventListener("gameOver", blocking);
	}

	void blocking()
	{
		Block = true;
	}

	bool blockMove
	{
		get
		{
			return !Game.PlayState || Block || Time.timeScale.Equals(0);
		}
	}

	public void up()
	{
		moveVector("rotateUp");
	}

	public void bottom()
	{
		moveVector("rotateBottom");
	}

	public void right()
	{
		moveVector("rotateRight");
	}

	public void left()
	{
		moveVector("rotateLeft");
	}

	void moveVector(string vector)
	{
		// The pause checks come first, so no move can start the game while the pause screen is
		// open.
		if (PauseGame.Paused || PauseScreen.OpenState)
			return;

		if (Game.Started)
		{
			if (blockMove)
			{
				return;
			}
		}
        else
        {
            // After StartGame, the same command goes on to dispatch its rotate event.
            game.StartGame();
        }

		if (lastVector.Equals(vector))
		{
			return;
		}

		EventManager.DispatchEvent(vector);
	}

	void OnDestroy()
	{
		EventManager.RemoveEventListener("gameOver", blocking);

        ControlManager.RemoveListener(ControlManager.CommandType.up, up);
		ControlManager.RemoveListener(ControlManager.CommandType.right, right);
		ControlManager.RemoveListener(ControlManager.CommandType.left, left);
		ControlManager.RemoveListener(ControlManager.CommandType.bottom, bottom);
	}
}
