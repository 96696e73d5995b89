public class SceneEntity
{
	/// <summary>
	/// Each value is the build index of its scene.
	/// </summary>
	public enum Type
	{
		Game = Scenes.Game
	}
}
