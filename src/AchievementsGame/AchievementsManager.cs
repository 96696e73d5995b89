/*
 * Bridges game progress to the cross-platform game service. Actions enter through RegisterAction,
 * which skips completed achievements. AchievementsData then calls back into UnlockAchievement or
 * SetStatsAchievement, and both reach the service only while the player is signed in. After
 * sign-in, UpdateAchievementsAfterConnect re-unlocks every achievement already complete locally.
 */
using UnityEngine;
using SA.CrossPlatform.GameServices;
using SA.Foundation.Templates;
using UnityEngine.Events;

namespace AchievementsGame {
    public class AchievementsManager {

        static System.Action< SA_Result > haveAchievementsRequestResult;
        static System.Action< SA_Result > saveAchievementsRequestResult;


        public static void UpdateAchievementsAfterConnect() {
            foreach ( var data in AchievementsData. ListAllAchs ) {
                GetAchievementAfterConnect( data.Key );
            }
        }


        static void GetAchievementAfterConnect( string idAch ) {
            if ( !AchievementsData. IsComplete( idAch ) )
                return;

            AchievementsData. GetAchievement( idAch );
        }


        /// <summary>
        /// Grants MR_PRESIDENT, which needs one action, whenever HEROS_MEDAL is complete;
        /// RegisterAction skips it if it is already complete.
        /// </summary>
        public static void FixedBugsWithGetAchievementsOnStartGame() {
            if ( AchievementsData.IsComplete( AchievementsData.HEROS_MEDAL ) )
                RegisterAction( AchievementsData.MR_PRESIDENT );
        }




        public static void RegisterAction( string idActionAch ) {
            if ( AchievementsData.IsComplete( idActionAch ) )
                return;

            AchievementsData. RegisterAction( idActionAch );
        }






        internal static void UnlockAchievement( string idAch ) {
            HintAchievements. Show( idAch );

            // Service exceptions are swallowed so the StatDevToDev call below still runs.
            try {
                if ( UM_GameService.SignInClient.PlayerInfo.State == UM_PlayerState.SignedIn ) {
                    UM_GameService.AchievementsClient.Unlock( AchievementsData.GetIdAchInService( idAch ), ( result ) => {
                    });
                }
            } catch ( System.Exception ) {}


            StatDevToDev. GetAchievements( idAch );
        }



        internal static void SetStatsAchievement( string idAch, int value, int total ) {
            // The service receives value as an increment, not a running total.
            if ( UM_GameService.SignInClient.PlayerInfo.State == UM_PlayerState.SignedIn ) {
                UM_GameService.AchievementsClient.Increment( AchievementsData.GetIdAchInService( idAch ), value, ( result ) => {
                });
            }
        }
    }
}
