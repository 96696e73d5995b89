/*
 * Stores the player's resource counts in PlayerPrefs, one int per resource name, and gives the
 * per-level cap on collectable resources. Every write goes through SaveNumResource, which saves at
 * once and dispatches an "update_" event for that resource so listeners can refresh. The cap is
 * read from a table keyed by the level type and level name taken from LevelManager.
 */
namespace Data
{
    using System.Collections.Generic;
    using UnityEngine;

    public class ResorcesData : MonoBehaviour
    {
        /// <summary>
        /// Outer keys are level types, with a "firstGame" suffix for the first-play variants of
        /// Terminator, Paradise and Sweet; inner keys are zero-padded level names such as "012".
        /// </summary>
        private static readonly Dictionary<string, Dictionary<string, int>> MAX_RESOURCE = new Dictionary<string, Dictionary<string, int>>()
        {
            {
                "Normal", new Dictionary<string, int>()
                {
                    { "001",3 },
                    { "002" ,3 },
                    { "003" ,3 },
                    { "004" ,7 },
                    { "005" ,7 },
                    { "006" ,7 },
                    { "007" ,9 },
                    { "008" ,9 },
                    { "009" ,9 },
                    { "010" ,9 },
                    { "011" ,9 },
                    { "012" ,9 },
                    { "013" ,9 },
                    { "014" ,9 },
                    { "015" ,9 },
                    { "016" ,12 },
                    { "017" ,12 },
                    { "018" ,12 },
                    { "019" ,12 },
                    { "020" ,12 },
                    { "021" ,12 },
                    { "022" ,12 },
                    { "023" ,12 },
                    { "024" ,12 },
                    { "025" ,12 },
                    { "026" ,15 },
                    { "027" ,15 },
                    { "028" ,15 },
                    { "029" ,15 },
                    { "030", 21 },
                    { "031", 21 },
                    { "032", 21 },
                    { "033", 24 },
                    { "034", 24 },
                    { "035", 24 },
                    { "036", 25 }
                }
            },
            {
                "Terminator", new Dictionary<string, int>()
                {
                    { "001", 3 },
                    { "002", 12 },
                    { "003", 12 },
                    { "004", 15 }
                }
            },
            {
                "Paradise", new Dictionary<string, int>()
                {
                    { "001", 9 },
                    { "002", 12 },
                    { "003", 12 },
                    { "004", 15 }
                }
            },
            {
                "Sweet", new Dictionary<string, int>()
                {
                    { "001", 9 },
                    { "002", 12 },
                    { "003", 15 },
                    { "004", 15 }
                }
            },
            {
                "TerminatorfirstGame", new Dictionary<string, int>()
                {
                    { "001", 15 },
                    { "002", 35 },
                    { "003", 35 },
                    { "004", 35 }
                }
            },
            {
                "ParadisefirstGame", new Dictionary<string, int>()
                {
                    { "001", 35 },
                    { "002", 35 },
                    { "003", 35 },
                    { "004", 35 }
                }
            },
            {
                "SweetfirstGame", new Dictionary<string, int>()
                {
                    { "001", 35 },
                    { "002", 35 },
                    { "003", 35 },
                    { "004", 35 }
                }
            },
            {
                "Dynamical", new Dictionary<string, int>()
                {
                    { "000", 12 }
                }
            }
        };

        /// <summary>
        /// Appended to the level type when LevelData.DoubleReward() is true, which happens only for
        /// Terminator, Paradise and Sweet, the same types that have suffixed rows.
        /// </summary>
        private const string FIRST_GAME = "firstGame";

        /// <summary>
        /// Resource names double as PlayerPrefs keys and as event-name suffixes.
        /// </summary>
        public static string IRON = "iron";
        public static string FIRE = "fire";
        public static string DIAMOND = "diamond";
        public static string GLASS = "glass";
        public static string URAN = "uran";

        /// <summary>
        /// Example: a Terminator level "002" on its first counted play reads "TerminatorfirstGame"
        /// and returns 35, otherwise "Terminator" gives 12. A type or name absent from the table
        /// throws KeyNotFoundException.
        /// </summary>
        public static int GetMaxNumResourceOnCurLevel()
        {
            string levelType = LevelManager.GetLevelType();
            string levelName = LevelManager.GetLevelName();
            if (LevelData.DoubleReward())
            {
                levelType += FIRST_GAME;
            }

            int count = ResorcesData.MAX_RESOURCE[levelType][levelName];
            return count;
        }

        public static string GetEventName(string typeRes)
        {
            return "update_" + typeRes;
        }

        public static int GetNumResource(string typeRes)
        {
            return PlayerPrefs.GetInt(typeRes, 0);
        }

        /// <summary>
        /// Spends all or nothing: with 3 stored and 5 requested it returns false and leaves the
        /// count unchanged; with 5 stored and 5 requested it stores 0.
        /// </summary>
        public static bool MinusResource(string typeRes, int numRes)
        {
            int num = GetNumResource(typeRes);

            if (num < numRes)
            {
                return false;
            }

            num -= numRes;
            SaveNumResource(typeRes, num);

            return true;
        }

        /// <summary>
        /// Read-modify-write of the stored count; a missing key starts from 0, so the first
        /// AddResource(IRON) stores 1.
        /// </summary>
        public static void AddResource(string typeRes, int numRes = 1)
        {
            int num = GetNumResource(typeRes);
            num += numRes;
            SaveNumResource(typeRes, num);
        }

        /// <summary>
        /// Saves before dispatching, so any handler that reads the count through GetNumResource
        /// sees the new value.
        /// </summary>
        private static void SaveNumResource(string typeRes, int numRes)
        {
            PlayerPrefs.SetInt(typeRes, numRes);
            PlayerPrefs.Save();

            EventManager.DispatchEvent(ResorcesData.GetEventName(typeRes));
        }
    }
}
