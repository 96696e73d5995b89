/*
 * Keeps a bonus-reward tier from 0 to 4 in PlayerPrefs and raises it by at most one step per call,
 * once a reached level passes the next threshold in NUM_LEVEL_TO_UPGRADE. The stored tier picks
 * the reward multiplier. GetRewardStar is separate: it returns a star count from its own
 * hard-coded level breakpoints.
 */
using UnityEngine;

namespace Data
{
    public class BonusRewardData
    {
        public static readonly int[] NUM_LEVEL_TO_UPGRADE = { 0, 25, 48, 74, 94 };

        private const string LEVEL_BONUS_REWARD = "LEVEL_BONUS_REWARD";

        private static readonly int[] MULTIPLIER = { 1, 2, 3, 4, 5 };
        private static readonly int[] ADDITIONAL_REWARD_STAR = { 0, 1, 2, 3, 5 };

        public static int MAXIMAL_LEVEL
        {
            get { return NUM_LEVEL_TO_UPGRADE.Length - 1; }
        }

        public static int CurrentLevel
        {
            get { return PlayerPrefs.GetInt(LEVEL_BONUS_REWARD, 0); }
        }

        public static bool ThisLevelComplete(int level)
        {
            return CurrentLevel >= level;
        }

        public static bool MaximalLevelComplete()
        {
            return CurrentLevel >= MAXIMAL_LEVEL;
        }

        public static bool UpgradeAfterLevelComplete(int level)
        {
            bool isComplete = false;

            // Each call raises the tier by at most one. With tier 0, level 50 passes the check at
            // i = 1 and stores tier 1. A second call with tier 1 skips i = 1 and stores tier 2 at
            // i = 2, because 50 >= 48.
            for (int i = 1; i < NUM_LEVEL_TO_UPGRADE.Length && !isComplete; ++i)
            {
                if (level < NUM_LEVEL_TO_UPGRADE[i])
                {
                    break;
                }

                if ((level >= NUM_LEVEL_TO_UPGRADE[i]) && i > CurrentLevel)
                {
                    isComplete = UpgradeToLevel(i);
                    break;
                }
            }

            return isComplete;
        }

        private static bool UpgradeToLevel(int level)
        {
            // Refusing indexes past the end of the table keeps the stored tier a valid index into
            // MULTIPLIER.
            if (level <= CurrentLevel || level >= NUM_LEVEL_TO_UPGRADE.Length)
            {
                return false;
            }

            PlayerPrefs.SetInt(LEVEL_BONUS_REWARD, level);
            PlayerPrefs.Save();
            return true;
        }

        public static int Multiplier
        {
            get { return MULTIPLIER[CurrentLevel]; }
        }

        public static int GetRewardStar(string typeLevel, int level)
        {
            // These breakpoints repeat the NUM_LEVEL_TO_UPGRADE thresholds as literals, so editing
            // one table leaves the other unchanged. For example, level 50 falls below 74 and gives
            // 7.
            if (level < 25)
            {
                return 5;
            }

            if (level < 48)
            {
                return 6;
            }

            if (level < 74)
            {
                return 7;
            }

            if (level < 94)
            {
                return 8;
            }

            return 10;
        }
    }
}
