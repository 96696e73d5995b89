/*
 * Keeps the achievement catalogue and each achievement's progress. Every achievement is keyed by
 * its string constant, which indexes the tables of service IDs, phrase indices and required
 * counts, and is also the PlayerPrefs key for its stored count. RegisterAction adds one to the
 * count, saves it and mirrors it into the static AchState cache. It then either unlocks through
 * AchievementsManager once the count reaches its target or reports progress for the few counted
 * achievements. GetCurrentNumAction fills the cache from PlayerPrefs on first read, so counts
 * survive restarts and later reads skip storage.
 */
using System.Collections.Generic;
using UnityEngine;






namespace AchievementsGame {

    public class AchievementsData {
        public const string
            SCARED_BIRDS = "SCARED_BIRDS",
            SCARED_CATS = "SCARED_CATS",
            SCARED_DOGS = "SCARED_DOGS",
            GRASSES_1000 = "GRASSES_1000",
            RECORD_HOLDER = "RECORD_HOLDER",
            MR_PRESIDENT = "MR_PRESIDENT",
            HEROS_MEDAL = "HEROS_MEDAL",
            DESTROYER = "DESTROYER",
            DIVER = "DIVER",
            PIG = "PIG",
            OFF_ROAD_VEHICLE = "OFF_ROAD_VEHICLE",
            VOLATILE = "VOLATILE",
            KAMIKAZE = "KAMIKAZE",
            I_AM_IN_THE_TANK = "I_AM_IN_THE_TANK",
            LEVEL_GOD = "LEVEL_GOD",
            DROP = "DROP",
            EASY_MONEY = "EASY_MONEY",
            BAD_WEATHER = "BAD_WEATHER",
            DOUBLE_KILL = "DOUBLE_KILL",
            BOSS_1 = "BOSS_1",
            BOSS_2 = "BOSS_2",
            BOSS_3 = "BOSS_3",
            BOSS_4 = "BOSS_4",
            BOSS_5 = "BOSS_5",
            MAX_HP = "MAX_HP",
            NON_VOLATILE = "NON_VOLATILE",
            PRESENT = "PRESENT",
            QUADRACOPTER = "QUADRACOPTER",
            ROBOT_SECURITY = "ROBOT_SECURITY";


        /// <summary>
        /// Maps each constant to the ID sent to the game service; an unknown key makes
        /// GetIdAchInService throw KeyNotFoundException.
        /// </summary>
        internal static readonly Dictionary< string, string > ListID = new Dictionary< string, string > {
            { SCARED_BIRDS, "YOUR_ACHIEVEMENT_ID_SCARED_BIRDS" },
            { SCARED_CATS, "YOUR_ACHIEVEMENT_ID_SCARED_CATS" },
            { SCARED_DOGS, "YOUR_ACHIEVEMENT_ID_SCARED_DOGS" },
            { GRASSES_1000, "YOUR_ACHIEVEMENT_ID_GRASSES_1000" },
            { RECORD_HOLDER, "YOUR_ACHIEVEMENT_ID_RECORD_HOLDER" },
            { MR_PRESIDENT, "YOUR_ACHIEVEMENT_ID_MR_PRESIDENT" },
            { HEROS_MEDAL, "YOUR_ACHIEVEMENT_ID_HEROS_MEDAL" },
            { DESTROYER, "YOUR_ACHIEVEMENT_ID_DESTROYER" },
            { DIVER, "YOUR_ACHIEVEMENT_ID_DIVER" },
            { PIG, "YOUR_ACHIEVEMENT_ID_PIG" },
            { OFF_ROAD_VEHICLE, "YOUR_ACHIEVEMENT_ID_OFF_ROAD_VEHICLE" },
            { VOLATILE, "YOUR_ACHIEVEMENT_ID_VOLATILE" },
            { KAMIKAZE, "YOUR_ACHIEVEMENT_ID_KAMIKAZE" },
            { I_AM_IN_THE_TANK, "YOUR_ACHIEVEMENT_ID_I_AM_IN_THE_TANK" },
            { LEVEL_GOD, "YOUR_ACHIEVEMENT_ID_LEVEL_GOD" },
            { DROP, "YOUR_ACHIEVEMENT_ID_DROP" },
            { EASY_MONEY, "YOUR_ACHIEVEMENT_ID_EASY_MONEY" },
            { BAD_WEATHER, "YOUR_ACHIEVEMENT_ID_BAD_WEATHER" },
            { DOUBLE_KILL, "YOUR_ACHIEVEMENT_ID_DOUBLE_KILL" },
            { BOSS_1, "YOUR_ACHIEVEMENT_ID_BOSS_1" },
            { BOSS_2, "YOUR_ACHIEVEMENT_ID_BOSS_2" },
            { BOSS_3, "YOUR_ACHIEVEMENT_ID_BOSS_3" },
            { BOSS_4, "YOUR_ACHIEVEMENT_ID_BOSS_4" },
            { BOSS_5, "YOUR_ACHIEVEMENT_ID_BOSS_5" },
            { MAX_HP, "YOUR_ACHIEVEMENT_ID_MAX_HP" },
            { NON_VOLATILE, "YOUR_ACHIEVEMENT_ID_NON_VOLATILE" },
            { PRESENT, "YOUR_ACHIEVEMENT_ID_PRESENT" },
            { QUADRACOPTER, "YOUR_ACHIEVEMENT_ID_QUADRACOPTER" },
            { ROBOT_SECURITY, "YOUR_ACHIEVEMENT_ID_ROBOT_SECURITY" }
        };


        /// <summary>
        /// Gives the phrase index holding each achievement's name and description text. Its keys
        /// are also the set that CompleteAll walks and UpdateAchievementsAfterConnect replays.
        /// </summary>
        internal static readonly Dictionary< string, int > ListAllAchs = new Dictionary< string, int > {
            { SCARED_BIRDS, 1001 },
            { SCARED_CATS, 1002 },
            { SCARED_DOGS, 1003 },
            { GRASSES_1000, 1004 },
            { RECORD_HOLDER, 1006 },
            { MR_PRESIDENT, 1008 },
            { HEROS_MEDAL, 1010 },
            { DESTROYER, 1016 },
            { DIVER, 1019 },
            { PIG, 1020 },
            { OFF_ROAD_VEHICLE, 1021 },
            { VOLATILE, 1027 },
            { KAMIKAZE, 1028 },
            { I_AM_IN_THE_TANK, 1031 },
            { LEVEL_GOD, 1032 },
            { DROP, 1033 },
            { EASY_MONEY, 1034 },
            { BAD_WEATHER, 1036 },
            { DOUBLE_KILL, 1038 },
            { BOSS_1, 1039 },
            { BOSS_2, 1040 },
            { BOSS_3, 1041 },
            { BOSS_4, 1042 },
            { BOSS_5, 1043 },
            { MAX_HP, 1045 },
            { NON_VOLATILE, 1046 },
            { PRESENT, 1047 },
            { QUADRACOPTER, 1048 },
            { ROBOT_SECURITY, 1049 }
        };


        /// <summary>
        /// IsSecretAchievement returns true only for the IDs listed here.
        /// </summary>
        internal static readonly string[] SecretAchs = {
            SCARED_BIRDS,
            SCARED_CATS,
            SCARED_DOGS,
            DIVER,
            PIG,
            OFF_ROAD_VEHICLE,
            VOLATILE,
            KAMIKAZE,
            I_AM_IN_THE_TANK
        };




        /// <summary>
        /// Only these report progress to the service before unlocking; any other achievement is
        /// simply unlocked when its count is reached.
        /// </summary>
        internal static readonly List< string > ListAchsWithStat = new List< string > {
            GRASSES_1000,
            RECORD_HOLDER,
            DESTROYER
        };


        /// <summary>
        /// Sets the count each achievement must reach; 1 means a single action unlocks it.
        /// </summary>
        internal static readonly Dictionary< string, int > NUM_ACTIONS_TO_ACHIEVEMENTS = new Dictionary< string, int > {
            { SCARED_BIRDS, 50 },
            { SCARED_CATS, 15 },
            { SCARED_DOGS, 20 },
            { GRASSES_1000, 1000 },
            { RECORD_HOLDER, 50 },
            { MR_PRESIDENT, 1 },
            { HEROS_MEDAL, 1 },
            { DESTROYER, 25 },
            { DIVER, 20 },
            { PIG, 20 },
            { OFF_ROAD_VEHICLE, 10 },
            { VOLATILE, 25 },
            { KAMIKAZE, 25 },
            { I_AM_IN_THE_TANK, 100 },
            { LEVEL_GOD, 1 },
            { DROP, 1 },
            { EASY_MONEY, 1 },
            { BAD_WEATHER, 1 },
            { DOUBLE_KILL, 1 },
            { BOSS_1, 1 },
            { BOSS_2, 1 },
            { BOSS_3, 1 },
            { BOSS_4, 1 },
            { BOSS_5, 1 },
            { MAX_HP, 1 },
            { NON_VOLATILE, 1 },
            { PRESENT, 1 },
            { QUADRACOPTER, 1 },
            { ROBOT_SECURITY, 1 }
        };




        /// <summary>
        /// Session cache of counts, filled lazily from PlayerPrefs and updated by RegisterAction,
        /// so reads after the first come from memory.
        /// </summary>
        static Dictionary< string, int > AchState = new Dictionary< string, int >();




        public static string GetIdAchInService( string idAch ) {
            return ListID[ idAch ];
        }


        public static int NeededNumAction( string idAchievement ) {
            return NUM_ACTIONS_TO_ACHIEVEMENTS[ idAchievement ];
        }


        /// <summary>
        /// Reaching the target is enough; counts past it still read as complete.
        /// </summary>
        internal static bool IsComplete( string idAchievement ) {
            return GetCurrentNumAction( idAchievement ) >= NeededNumAction( idAchievement );
        }


        /// <summary>
        /// There is no completion check here; AchievementsManager.RegisterAction returns early for
        /// completed achievements before calling this.
        /// </summary>
        internal static void RegisterAction( string idAchievement ) {
            var count = GetCurrentNumAction( idAchievement );
            count++;

            // The count is stored before any service call, so it persists even if reporting
            // throws.
            PlayerPrefs. SetInt( idAchievement, count );
            PlayerPrefs. Save();

            // GetCurrentNumAction above has already added the key, so in practice the update
            // branch runs.
            if ( !AchState. ContainsKey( idAchievement ) )
                AchState. Add( idAchievement, count );
            else
                AchState[ idAchievement ] = count;

            // For SCARED_BIRDS (target 50), calls 1 to 49 go to SetStatsAchievement, which returns
            // because it has no stat; call 50 unlocks.
            if ( IsComplete( idAchievement ) )
                GetAchievement( idAchievement );
            else
                SetStatsAchievement( idAchievement, count );
            
        }

        /// <summary>
        /// PlayerPrefs yields 0 for a missing key, so a new achievement starts at zero.
        /// </summary>
        public static int GetCurrentNumAction( string idAchievement ) {
            if ( !AchState. ContainsKey( idAchievement ) )
                AchState. Add( idAchievement, PlayerPrefs. GetInt( idAchievement, 0 ) );

            return AchState[ idAchievement ];
        }




        /// <summary>
        /// Unlocks, then sends one more progress step for counted achievements, with the current
        /// count deciding the GRASSES_1000 check.
        /// </summary>
        internal static void GetAchievement( string idAchievement ) {
            AchievementsManager. UnlockAchievement( idAchievement );
            SetStatsAchievement( idAchievement, GetCurrentNumAction(idAchievement) );
        }



        /// <summary>
        /// For GRASSES_1000, counts 1 to 49 return early, 50 sends 50, 51 to 99 return and 100
        /// sends 50. Unlocking at 1000 sends the last batch, so the service receives 1000 in twenty
        /// sends. For RECORD_HOLDER, each of the 50 actions sends 1.
        /// </summary>
        static void SetStatsAchievement( string idAchievement, int value ) {
            if ( !NeedSendStatToAch( idAchievement ) )
                return;

            if ( idAchievement. Equals( GRASSES_1000 ) && value % 50 != 0 )
                return;

            // The service adds what it is sent, so the steps since the last report go, not the
            // running total: 50 grasses between reports, one action otherwise.
            AchievementsManager. SetStatsAchievement( idAchievement, idAchievement. Equals( GRASSES_1000 ) ? 50 : 1, NeededNumAction( idAchievement ) );
        }


        static bool NeedSendStatToAch( string idAch ) {
            return ListAchsWithStat. Contains( idAch );
        }



        /// <summary>
        /// Splits the phrase at '|': the part before is the name, the next part the description. A
        /// phrase without '|' gives one entry, and names[1] then throws.
        /// </summary>
        public static void GetNameAndDescription( string idAch, ref string name, ref string description ) {
            var index = ListAllAchs[ idAch ];
            var names = Phrase. GetPhrase( index ). Split( '|' );

            name = names[0];
            description = names[1];
        }


        /// <summary>
        /// Uses a linear search of SecretAchs.
        /// </summary>
        public static bool IsSecretAchievement( string idAch ) {
            return System.Array. IndexOf( SecretAchs, idAch ) > -1;
        }



        /// <summary>
        /// True only when every entry of ListAllAchs has reached its target. It stops at the first
        /// incomplete one, and each check may load that count from PlayerPrefs into the cache.
        /// </summary>
        public static bool CompleteAll {
            get {
                foreach ( var key in ListAllAchs. Keys )
                    if ( !IsComplete( key ) )
                        return false;
                return true;
            }
        }
    }
}
