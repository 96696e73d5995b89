/*
 * Keeps the player's HP, an HP capacity upgrade level and a regeneration timer in PlayerPrefs.
 * UseHP first credits HP regenerated since the stored start time, then spends one and starts the
 * timer if none runs. CheckReestablishHP turns whole elapsed 1800-second intervals into HP, and
 * GetTimeTonNextReestablishHP reports the countdown. A stored start of 0 means no timer is
 * running.
 */
using Bonus;
using System;
using UnityEngine;

public class HealthData : MonoBehaviour
{
    /// <summary>
    /// Game-level thresholds for capacity upgrades; the upgrade loop starts at index 1, so the
    /// first entry is never compared and three upgrades exist, giving MaximumHP from 5 to 8.
    /// </summary>
    public static readonly int[] LEVELS = new int[]
    {
        21, 42, 64, 82
    };
    public static string UPDATE_COUNT_HP = "UPDATE_COUNT_HP";

    public const string MINUS_HP = "MINUS_HP";

    private const string NUMBER_HEALTH = "NUMBER_HEALTH";
    private const string LEVEL_HEALTH = "LEVEL_HEALTH";

    private const int DEFAULT_NUM_HP = 5;

    /// <summary>
    /// 1800 seconds, which is 30 minutes, per restored HP.
    /// </summary>
    public const long DELAY_TO_REESTABLSIH = 1800;

    public static int MAXIMAL_LEVEL { get { return LEVELS.Length - 1; } }
    public static int MaximumHP { get { return DEFAULT_NUM_HP + CurrentLevel; } }
    public static int CurrentLevel { get { return PlayerPrefs.GetInt(LEVEL_HEALTH, 0); } }


    /// <summary>
    /// Example: with CurrentLevel 0, game level 50 passes threshold 42 and upgrades to 1; game
    /// level 30 breaks at 42 with no change; at most one step per call.
    /// </summary>
    public static bool UpgradeAfterLevelComplete(int level)
    {
        bool state = false;

        for (int i = 1; i < LEVELS.Length && !state; i++)
        {
            if (level < LEVELS[i])
            {
                break;
            }

            if (level >= LEVELS[i] && i > CurrentLevel)
            {
                state = UpgradeToLevel(i);
                break;
            }
        }
        return state;
    }

    public static bool ThisLevelComplete(int level)
    {
        return CurrentLevel >= level;
    }

    /// <summary>
    /// Only the count before adding is compared with the cap, so 4 of 5 plus 3 stores 7.
    /// </summary>
    public static void AddHP(int num = 1)
    {
        if (CurrentNumHP >= MaximumHP)
        {
            return;
        }
        CurrentNumHP += num;
    }

    private static bool UpgradeToLevel(int level)
    {
        if (level <= CurrentLevel || level >= LEVELS.Length)
        {
            return false;
        }
        PlayerPrefs.SetInt(LEVEL_HEALTH, level);
        PlayerPrefs.Save();
        // CurrentLevel is raised before AddHP, so a full player at 5 of 5 gets the extra HP and
        // ends at 6 of 6.
        AddHP(1);

        return true;
    }

    private static int CurrentNumHP
    {
        get
        {
            return PlayerPrefs.GetInt(NUMBER_HEALTH, DEFAULT_NUM_HP);
        }
        set
        {
            PlayerPrefs.SetInt(NUMBER_HEALTH, value);
            PlayerPrefs.Save();

            EventManager.DispatchEvent(HealthData.UPDATE_COUNT_HP);
        }
    }

    public static int NumHP
    {
        get
        {
            return CurrentNumHP;
        }
    }

    public static void RestoreAllHP()
    {
        CurrentNumHP = MaximumHP;
        TimeStartReestablish = 0;
    }

    public static bool UseHP()
    {

        CheckReestablishHP();

        if (CurrentNumHP <= 0)
        {
            return false;
        }
        CurrentNumHP--;

        EventManager.DispatchEvent(HealthData.MINUS_HP);

        StartTimerReestablish();

        return true;
    }

    public static void StartTimerReestablish()
    {
        if (TimeStartReestablish == 0)
        {
            RememberTimeStartReestablish();
        }
    }

    private static void RememberTimeStartReestablish()
    {
        // Seconds since DateTime.MinValue exceed int range, which is why the start time is kept as
        // a string rather than a PlayerPrefs int.
        TimeStartReestablish = (long)TimeManager.GetCurrentTime().Subtract(DateTime.MinValue).TotalSeconds;
    }

    public static void CheckReestablishHP()
    {
        if (CurrentNumHP == MaximumHP)
        {
            return;
        }
        double timeNow = TimeManager.GetCurrentTime().Subtract(DateTime.MinValue).TotalSeconds;

        // Example: started at T, now T+4000 gives 2 intervals; 2 of 5 HP becomes 4 and the start
        // moves to T+3600, keeping the 400 leftover seconds.
        int num = (int)Math.Floor((timeNow - TimeStartReestablish) / HealthData.DELAY_TO_REESTABLSIH);

        if (num > 0)
        {
            AddHP(num);
            if (CurrentNumHP < MaximumHP)
            {
                TimeStartReestablish += num * DELAY_TO_REESTABLSIH;
            }
            else
            {
                // Reaching the cap clamps any surplus from AddHP and clears the timer.
                if (CurrentNumHP > MaximumHP)
                {
                    CurrentNumHP = MaximumHP;
                }
                TimeStartReestablish = 0;
            }
        }
    }

    public static long GetTimeTonNextReestablishHP()
    {
        if (CurrentNumHP == MaximumHP)
        {
            return 0;
        }

        long timeNow = (long)TimeManager.GetCurrentTime().Subtract(DateTime.MinValue).TotalSeconds;
        
        // Example: started at T, now T+500 leaves 1300 seconds; a negative result means an
        // interval is already due and is reported as 0.
        long time = TimeStartReestablish + DELAY_TO_REESTABLSIH - timeNow ;

        // A remaining time above one interval (a start ahead of the clock) is reset to one full
        // interval from now, so now is stored as the new start.
        if (time > HealthData.DELAY_TO_REESTABLSIH)
        {
            TimeStartReestablish = (long)TimeManager.GetCurrentTime().Subtract(DateTime.MinValue).TotalSeconds;
            return DELAY_TO_REESTABLSIH;
        }
        else if (time < 0)
        {
            return 0;
        }
        return time;
    }

    public static bool MaximalLevelComplete()
    {
        return CurrentLevel >= MAXIMAL_LEVEL;
    }

    private static long TimeStartReestablish
    {
        get
        {
            return long.Parse(PlayerPrefs.GetString("HP_TIME_START_REESTABLISH", "0"));
        }
        set
        {
            PlayerPrefs.SetString("HP_TIME_START_REESTABLISH", value.ToString());
            PlayerPrefs.Save();
        }
    }
}
