/*
 * Turns a star total into a rank index from 0 to 15 and maps that index to a Roman numeral, an
 * icon sprite, a star threshold and a name from Phrase.GetPhrase. The current-rank helpers all
 * start from StartsData.TotalStars through GetIndexRankAtStars. Every other array is read at the
 * resulting index, so all of them must stay 16 entries long.
 */
using UnityEngine;

namespace Data
{
    public class RankData
    {
        /// <summary>
        /// Equals the highest index GetIndexRankAtStars can return with the 16-entry tables.
        /// </summary>
        public const int MAX_RANK = 15;

        private static readonly int[] RANG_ID_PHRASES_NAMES = new int[]
        {
            22, 23, 24, 25, 26, 27, 28, 29, 30, 31, 32, 33, 34, 35, 36, 37
        };

        /// <summary>
        /// Ascending star totals needed for each rank; the first entry is 0, so any non-negative
        /// total reaches rank 0.
        /// </summary>
        private static readonly int[] NUM_STARS_TO_RANG = new int[]
        {
            0,3,9,18,30,42,57,75,96,120,147,177,210, 246, 285, 324
        };

        private static readonly string[] ROMAN_NUMBERS_RANK = new string[]
        {
            "I", "II", "III", "IV", "V", "VI", "VII", "VIII", "IX", "X",
            "XI", "XII", "XIII", "XIV", "XV", "XVI"
        };

        private static readonly string[] WAY_TO_ICONS_RANK = new string[]
        {
            "Icons/Ranks/BEGINNER",
            "Icons/Ranks/LAWNMOWER",
            "Icons/Ranks/PERSISTENT",
            "Icons/Ranks/DILIGENT",
            "Icons/Ranks/EXPERIENCED_LAWNMOWER",
            "Icons/Ranks/GREAT",
            "Icons/Ranks/HARDWORKING",
            "Icons/Ranks/SUPER_LAWNMOWER",
            "Icons/Ranks/CHAMPION",
            "Icons/Ranks/LORD",
            "Icons/Ranks/ONE_OF_THE_BEST",
            "Icons/Ranks/MASTER",
            "Icons/Ranks/PROFESSIONAL",
            "Icons/Ranks/ELITE",
            "Icons/Ranks/OMNIPOTENT",
            "Icons/Ranks/GOD"
        };

        /// <summary>
        /// Read instead of WAY_TO_ICONS_RANK when isSmall is true.
        /// </summary>
        private static readonly string[] WAY_TO_SMALL_ICONS_RANK = new string[]
        {
            "Icons/Ranks/BEGINNER",
            "Icons/Ranks/LAWNMOWER",
            "Icons/Ranks/PERSISTENT",
            "Icons/Ranks/DILIGENT",
            "Icons/Ranks/EXPERIENCED_LAWNMOWER",
            "Icons/Ranks/GREAT",
            "Icons/Ranks/HARDWORKING",
            "Icons/Ranks/SUPER_LAWNMOWER",
            "Icons/Ranks/CHAMPION",
            "Icons/Ranks/LORD",
            "Icons/Ranks/ONE_OF_THE_BEST",
            "Icons/Ranks/MASTER",
            "Icons/Ranks/PROFESSIONAL",
            "Icons/Ranks/ELITE",
            "Icons/Ranks/OMNIPOTENT",
            "Icons/Ranks/GOD"
        };

        public static int GetCurrentIndexRank()
        {
            return GetIndexRankAtStars(StartsData.TotalStars);
        }

        /// <summary>
        /// Scans until the first threshold above numStars. Example: 20 stars passes 0, 3, 9 and 18
        /// and stops at 30, giving index 3; 400 stars gives 15; a negative total keeps 0.
        /// </summary>
        public static int GetIndexRankAtStars(int numStars)
        {
            int index = 0;

            for (int i = 0; i < NUM_STARS_TO_RANG.Length; i++)
            {
                if (numStars >= NUM_STARS_TO_RANG[i])
                {
                    index = i;
                }
                else
                {
                    break;
                }
            }

            return index;
        }

        public static string GetCurrentIndexRankRoman()
        {
            return ROMAN_NUMBERS_RANK[GetCurrentIndexRank()];
        }

        public static Sprite GetSpriteCurrentRank(bool isSmall)
        {
            return GetSpriteRank(GetCurrentIndexRank(), isSmall);
        }

        public static Sprite GetSpriteRank(int index, bool isSmall)
        {
            string way = isSmall ? WAY_TO_SMALL_ICONS_RANK[index] : WAY_TO_ICONS_RANK[index];
            // Reading asset straight after LoadAsync waits for the load to finish, so this behaves
            // like a blocking load; a path with no sprite yields null.
            return Resources.LoadAsync<Sprite>(way).asset as Sprite;
        }

        public static string GetCurrentNameRank()
        {
            int index = GetCurrentIndexRank();

            return GetNameRankAtIndex(index);
        }

        public static int GetNumStarsAtIndex(int index)
        {
            // An index outside 0 to 15 throws IndexOutOfRangeException, as in the other
            // index-based getters.
            return NUM_STARS_TO_RANG[index];
        }

        public static string GetNameRankAtIndex(int index)
        {
            int id = RANG_ID_PHRASES_NAMES[index];
            string name = Phrase.GetPhrase(id);

            return name;
        }
    }
}
