public class ScenesList
{
	/// <summary>
	/// The comic scenes; each value is the build index of its scene. Intro is the phone call before
	/// the first level.
	/// </summary>
	public enum ScenesName
	{
		Intro = 4
	}
}
