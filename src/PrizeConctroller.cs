/*
 * Hands out a prize once by name: the super pack and any prize already marked as given return at
 * once, and the master pack opens an unblock window and is then marked given.
 */
using Data;
using UnityEngine;
using Utils;
using Utils.Delegates;

public class PrizeConctroller {
    public static void GetPrize(string typePrize, Callback actionAfterGetPrize = null) {
        if (typePrize.Equals("prize_super_pack_opened"))
            return;

        if (PrizeData.PrizeGiving(typePrize))
            return;

        if (typePrize.Equals("prize_master_pack_opened")) {
            WundowUnblock.Show("MASTER PACK", actionAfterGetPrize);
            PrizeData.SetPrizeStateGiving(typePrize);
        }
    }
}
