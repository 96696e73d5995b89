using Data;

/// <summary>
/// Stores per-level best times and refreshes the star total after a new best.
/// </summary>
public class RecordManager {
    /// <summary>
    /// Lower is better, and a stored 0 means no record yet. Example: stored 95, new 80 saves; new
    /// 120 returns false; stored 0 always saves. Equal times also save.
    /// </summary>
    public static bool SetRecord(int level, int seconds, string typeLevel) {
        if (seconds > GetRecord(level, typeLevel) && GetRecord(level, typeLevel) != 0)
            return false;

        LevelData.SetTimeLevelComplete(level, seconds, typeLevel);
        StartsData.CalcTotalStars();
        return true;
    }

    /**
     * return level in seconds where level time this is minimum value
     */
    public static int GetRecord(int level, string typeLevel) {
        return LevelData.GetTimeLevelComplete(level, typeLevel);
    }
}
