/*
 * Keeps a fuel upgrade step in PlayerPrefs and derives fuel duration from it. After a game level
 * is beaten, UpgradeAfterLevelComplete compares that level with the unlock thresholds and raises
 * the stored step by at most one per call. TimeToEndFuel then reads its duration at that step.
 */
namespace Data
{
    using UnityEngine;

    public class FuelData
    {
        public static readonly int[] NUM_LEVEL_TO_UPGRADE = new int[]{
            0, 14, 32, 46, 57
        };
        /// <summary>
        /// Indexed by CurrentLevel, so it must keep one entry per step of NUM_LEVEL_TO_UPGRADE.
        /// </summary>
        private static readonly float[] TIME_TO_END_FUEL = new float[]
        {
            75f, 105, 165, 210, 240
        };
        private const string LEVEL_FUEL = "LEVEL_FUEL";

        public static int MAXIMAL_LEVEL { get { return NUM_LEVEL_TO_UPGRADE.Length - 1; } }
        public static int CurrentLevel { get { return PlayerPrefs.GetInt(LEVEL_FUEL, 0); } }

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
            bool state = false;

            // Example: at step 1, level 35 skips i=1 (already owned) and upgrades to step 2 at
            // threshold 32, while level 20 breaks at i=2 since 20 < 32; index 0 is never a
            // threshold.
            for (int i = 1; i < NUM_LEVEL_TO_UPGRADE.Length && !state; i++)
            {
                if (level < NUM_LEVEL_TO_UPGRADE[i])
                {
                    break;
                }

                if (level >= NUM_LEVEL_TO_UPGRADE[i] && i > CurrentLevel)
                {
                    state = UpgradeToLevel(i);
                    break;
                }
            }
            return state;
        }

        private static bool UpgradeToLevel(int level)
        {
            if (level <= CurrentLevel || level >= NUM_LEVEL_TO_UPGRADE.Length)
            {
                return false;
            }
            PlayerPrefs.SetInt(LEVEL_FUEL, level);
            PlayerPrefs.Save();

            return true;
        }

        public static float FullFuel
        {
            get
            {
                return 1;
            }
        }

        public static float TimeToEndFuel
        {
            get
            {
                return TIME_TO_END_FUEL[CurrentLevel];
            }
        }
    }

}
