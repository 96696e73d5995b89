/// <summary>
/// Build indexes of the scenes that are loaded by name. The loading screen is 5.
/// </summary>
public class Scenes
{
	public const int StartScreen = 1;
	public const int SelectLevel = 2;
	public const int Game = 3;
	public const int ExitScene = 6;
	public const int ChristmasLevels = 15;
}
