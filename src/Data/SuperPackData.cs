namespace Data
{
	/// <summary>
	/// The secret packs; their levels open only once unlocked, e.g. by UnblockerDynamicalLevel.
	/// </summary>
	public class SuperPackData
	{
		public const int NUM_LEVELS = 4;

		public static string[] TYPES = { LevelManager.TERMINATOR_TYPE, LevelManager.PARADISE_TYPE, LevelManager.SWEET_TYPE };

		public static bool IsLevelUnlock(int level, string type)
		{
			return LevelData.GetStatus(level, type) == LevelData.Status.unblock;
		}

		public static void UnlockLevel(int level, string type)
		{
			LevelData.SetStatus(level, type, LevelData.Status.unblock);
		}
	}
}
