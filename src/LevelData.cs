/*
 * Reads and writes per-level progress in PlayerPrefs: lock status, completion time and a play
 * count, plus a fixed table of boss levels. "Normal" levels use keys like "status12" and "time12",
 * and other types prefix the type, as in "Sweet_status3" and "Sweet_time3". A stored time above 0
 * is what marks a level complete, so every completion query goes through that key.
 */
using System.Collections.Generic;
using UnityEngine;

public class LevelData
{
    public enum Status
    {
        /// <summary>
        /// Stored as its int value; a missing key reads 0, which is block.
        /// </summary>
        block,
        unblock
    }

    private const string STATUS = "status";
    private const string TIME = "time";

    public const int NUM_LEVELS = 108; // new count levels

    public const int NUM_CHRISTMAS_LEVELS = 8; // new count levels

    /// <summary>
    /// Since NUM_LEVELS is 108, the last Normal level is a boss, and Christmas has only its level 8
    /// as a boss.
    /// </summary>
    private static readonly Dictionary<string, List<int>> BOSS_LEVELS = new Dictionary<string, List<int>>()
    {
        {
            "Normal", new List<int>(){
                25,48,64, 82,100,NUM_LEVELS
            }
        },
        {
            "Christmas", new List<int>(){
                NUM_CHRISTMAS_LEVELS
            }
        },
    };


    private const string COUNT_GMAING_LEVEL = "COUNT_GMAING_LEVEL";

    public static bool UnblockMasterPack()
    {
        return false; 
    }

    public static bool UnblockSecretPack()
    {
        return false; 
    }


    public static bool CompleteNormalGame()
    {
        bool state = true;

        // Stops at the first incomplete level, so one gap makes the whole result false.
        for (int i = 1; i <= NUM_LEVELS; i++)
        {
            if (!LevelComplete(i, "Normal"))
            {
                state = false;
                break;
            }
        }

        return state;
    }

    public static int LastCompleteLevelNormalGame
    {
        get
        {
            int lastLevel = 0;

            // Counts the unbroken run from level 1: with levels 1 to 5 and 7 complete it returns
            // 5; with level 1 incomplete it returns 0.
            for (int i = 1; i <= NUM_LEVELS; i++)
            {
                if (LevelComplete(i, "Normal"))
                {
                    lastLevel = i;
                }
                else
                {
                    break;
                }
            }

            return lastLevel;
        }
    }

    public static bool CompleteSecretLevels()
    {
        bool state = true;

        for (int i = 1; i <= Data.SuperPackData.NUM_LEVELS; i++)
        {
            // The break inside this loop only leaves the foreach, so the state check after it is
            // what ends the outer loop.
            foreach (var type in LevelManager.SECRET_TYPES)
            {
                if (!LevelComplete(i, type))
                {
                    state = false;
                    break;
                }
            }
            if (!state)
            {
                break;
            }
        }

        return state;
    }

    public static bool LevelComplete(int numLevel, string typeLevel)
    {
        // A level counts as complete only when a time above 0 is stored, so saving 0 seconds
        // leaves it incomplete.
        return
            (typeLevel.Equals("Normal") ? PlayerPrefs.GetInt(TIME + numLevel, 0) :
            PlayerPrefs.GetInt(typeLevel + "_time" + numLevel, 0)) > 0;
    }

    public static LevelData.Status GetStatus(int numLevel, string typeLevel)
    {
        // Level 1 of Normal is always open; level 1 of other types is open unless it is a super
        // pack or Dynamical; all other cases read the stored status.
        if (typeLevel.Equals("Normal"))
        {
            if (numLevel == 1)
            {
                return LevelData.Status.unblock;
            }
            else
            {
                return (LevelData.Status)PlayerPrefs.GetInt(STATUS + numLevel, 0);
            }
        }
        else
        {
            if (numLevel == 1 && !LevelManager.IsSuperPack(typeLevel) && !typeLevel.Equals("Dynamical"))
            {
                return LevelData.Status.unblock;
            }
        }
        return (LevelData.Status)PlayerPrefs.GetInt(typeLevel + "_status" + numLevel, 0);
    }

    private static string GetKeyToCountGame(int level, string levelType)
    {
        // Example: level 2 of Sweet uses the key "COUNT_GMAING_LEVEL2Sweet".
        return COUNT_GMAING_LEVEL + level + levelType;
    }

    /// <summary>
    /// True only for Terminator, Paradise and Sweet when the current level's stored play count is
    /// exactly 1; a count of 0, or 2 and above, gives false.
    /// </summary>
    public static bool DoubleReward()
    {
        var currentSpectial = LevelManager.CurrentType;
        var number = LevelManager.CurrentLevel;

        if (currentSpectial.Equals("Terminator") || currentSpectial.Equals("Paradise") || currentSpectial.Equals("Sweet"))
        {
            if (IsFirstGamingLevel(number, currentSpectial))
            {
                return true;
            }
        }
        return false;
    }

    private static bool IsFirstGamingLevel(int level, string levelType)
    {
        return GetCountGamingLevel(level, levelType) == 1;
    }

    private static int GetCountGamingLevel(int level, string levelType)
    {
        // A missing key reads 0.
        return PlayerPrefs.GetInt(LevelData.GetKeyToCountGame(level, levelType));
    }

    private static void SaveCountGamingLevel(int countGamingLevel, int level, string levelType)
    {
        var key = LevelData.GetKeyToCountGame(level, levelType);
        PlayerPrefs.SetInt(key, countGamingLevel);
        PlayerPrefs.Save();
    }

    public static void CountPlusOneGamingLevel(int level, string levelType)
    {
        var count = GetCountGamingLevel(level, levelType) + 1;
        SaveCountGamingLevel(count, level, levelType);
    }

    public static void SetStatus(int numLevel, string typeLevel, LevelData.Status status)
    {
        if (typeLevel.Equals("Normal"))
        {
            PlayerPrefs.SetInt(STATUS + numLevel, (int)status);
            PlayerPrefs.Save();
        }
        else
        {
            PlayerPrefs.SetInt(typeLevel + "_status" + numLevel, (int)status);
            PlayerPrefs.Save();
        }
    }

    public static int GetTimeLevelComplete(int numLevel, string typeLevel)
    {
        if (typeLevel.Equals("Normal"))
        {
            return PlayerPrefs.GetInt(TIME + numLevel, 0);
        }
        else
        {
            return PlayerPrefs.GetInt(typeLevel + "_time" + numLevel, 0);
        }
    }

    public static void SetTimeLevelComplete(int numLevel, int seconds, string typeLevel)
    {
        if (typeLevel.Equals("Normal"))
        {
            PlayerPrefs.SetInt(TIME + numLevel, seconds);
        }
        else
        {
            PlayerPrefs.SetInt(typeLevel + "_time" + numLevel, seconds);
        }
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Types without a boss list, such as Terminator, never have boss levels.
    /// </summary>
    public static bool IsBossLevel(int numLevel, string typeLevel)
    {
        if (BOSS_LEVELS.ContainsKey(typeLevel))
        {
            return BOSS_LEVELS[typeLevel].Contains(numLevel);
        }
        return false;
    }
}
