/*
 * Holds the resource bundle for each prize pack and a one-time flag in PlayerPrefs recording that
 * a pack was given, both keyed by the same pack constant.
 */
namespace Data
{
    using System.Collections.Generic;
    using UnityEngine;

    public class PrizeData
    {
        public const string SUPER_PACK = "prize_super_pack_opened";
        public const string MASTER_PACK = "prize_master_pack_opened";

        /// <summary>
        /// Both packs grant 5 of each of the five ResorcesData resource names.
        /// </summary>
        private static readonly Dictionary<string, Dictionary<string, int>> PRIZES = new Dictionary<string, Dictionary<string, int>>()
        {
            {
                PrizeData.SUPER_PACK, new Dictionary<string, int>(){
                    {ResorcesData.IRON,5},
                    {ResorcesData.FIRE,5},
                    {ResorcesData.DIAMOND,5},
                    {ResorcesData.GLASS,5},
                    {ResorcesData.URAN,5},

                }
            },
            {
                PrizeData.MASTER_PACK, new Dictionary<string, int>(){
                    {ResorcesData.IRON,5},
                    {ResorcesData.FIRE,5},
                    {ResorcesData.DIAMOND,5},
                    {ResorcesData.GLASS,5},
                    {ResorcesData.URAN,5},
                }
            }
        };


        public static Dictionary<string, int> GetPrizes(string typePrize)
        {
            // An unknown pack string throws KeyNotFoundException; the returned dictionary is the
            // shared table entry itself, so changing it changes later results.
            return PrizeData.PRIZES[typePrize];
        }

        public static bool PrizeGiving(string typePrize)
        {
            // A missing key reads 0, so a pack counts as given only after SetPrizeStateGiving
            // stores 1.
            return PlayerPrefs.GetInt(typePrize, 0) > 0;
        }

        public static void SetPrizeStateGiving(string typePrize)
        {
            PlayerPrefs.SetInt(typePrize, 1);
            PlayerPrefs.Save();
        }
    }
}
