/*
 * Looks up how many coins a level pays out by level type and level number, from one static nested
 * table, with a single public method that returns 6 whenever the pair is not in the table or the
 * lookup throws.
 */
namespace Data
{
    using System.Collections.Generic;

    public class CoinsRewardDataLevels
    {
        /// <summary>
        /// Only the "Normal" type is present, covering levels 1 to 57 with rewards rising from 0 to
        /// 5, e.g. levels 14 through 32 all pay 3.
        /// </summary>
        private static readonly Dictionary<string, Dictionary<int, int>> NUM_COINS_ON_LEVELS = new Dictionary<string, Dictionary<int, int>>()
        {
            {
                "Normal", new Dictionary<int, int>()
                {
                    {1, 0 },
                    {2, 0 },
                    {3, 1 },
                    {4, 1 },
                    {5, 1 },
                    {6, 1 },
                    {7, 1 },
                    {8, 1 },
                    {9, 2 },
                    {10, 2 },
                    {11, 2 },
                    {12, 2 },
                    {13, 2 },
                    {14, 3 },
                    {15, 3 },
                    {16, 3 },
                    {17, 3 },
                    {18, 3 },
                    {19, 3 },
                    {20, 3 },
                    {21, 3 },
                    {22, 3 },
                    {23, 3 },
                    {24, 3 },
                    {25, 3 },
                    {26, 3 },
                    {27, 3 },
                    {28, 3 },
                    {29, 3 },
                    {30, 3 },
                    {31, 3 },
                    {32, 3 },
                    {33, 4 },
                    {34, 4 },
                    {35, 4 },
                    {36, 4 },
                    {37, 4 },
                    {38, 4 },
                    {39, 4 },
                    {40, 4 },
                    {41, 4 },
                    {42, 4 },
                    {43, 4 },
                    {44, 4 },
                    {45, 4 },
                    {46, 4 },
                    {47, 5 },
                    {48, 5 },
                    {49, 5 },
                    {50, 5 },
                    {51, 5 },
                    {52, 5 },
                    {53, 5 },
                    {54, 5 },
                    {55, 5 },
                    {56, 5 },
                    {57, 5 },
                }
            }
        };

        private const string FIRST_GAME = "firstGame";

        /// <summary>
        /// Example: (20, "Normal") returns 3, while (58, "Normal") or (1, "Sweet") fall through to
        /// 6; the level argument is the int key, not a position in the table.
        /// </summary>
        public static int GetNumCoins(int level, string typeLevel)
        {
            try
            {
                // Checking both keys before indexing avoids KeyNotFoundException; a null typeLevel
                // makes ContainsKey throw ArgumentNullException, which the catch below turns into
                // 6.
                if (!NUM_COINS_ON_LEVELS.ContainsKey(typeLevel) || !NUM_COINS_ON_LEVELS[typeLevel].ContainsKey(level))
                {
                    return 6;
                }
                return NUM_COINS_ON_LEVELS[typeLevel][level];
            }
            catch (System.Exception)
            {
                return 6;
            }
        }
    }
}
