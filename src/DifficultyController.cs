/// <summary>
/// The game's time scale for the chosen difficulty. The difficulty choice is not built, so it is
/// always normal speed.
/// </summary>
public class DifficultyController
{
	public static float GetCurrentTimeScale()
	{
		return 1f;
	}
}
