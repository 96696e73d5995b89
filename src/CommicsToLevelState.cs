using System.Collections.Generic;

/// <summary>
/// The comics shown before normal levels: each plays until its level has been completed once.
/// </summary>
public class CommicsToLevelState
{
	private static readonly Dictionary<int, ScenesList.ScenesName> COMMICS = new Dictionary<int, ScenesList.ScenesName>
	{
		{ 1, ScenesList.ScenesName.Intro }
	};

	public static bool CommicsBeforeLevel(int level, string type)
	{
		return type.Equals(LevelManager.NORMAL_TYPE) && COMMICS.ContainsKey(level) && !LevelData.LevelComplete(level, type);
	}

	public static ScenesList.ScenesName GetSceneNameToCommics(int level)
	{
		return COMMICS[level];
	}

	/// <summary>
	/// A comic can be seen again once its level is open.
	/// </summary>
	internal static bool Opened(ScenesList.ScenesName comics)
	{
		foreach (KeyValuePair<int, ScenesList.ScenesName> pair in COMMICS)
		{
			if (pair.Value == comics)
			{
				return LevelData.GetStatus(pair.Key, LevelManager.NORMAL_TYPE) == LevelData.Status.unblock;
			}
		}
		return false;
	}
}
