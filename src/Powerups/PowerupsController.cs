/*
 * Manages inventory powerups during a level. Activating takes one unit off the saved count and
 * adds the kind to a static active list. Deactivating puts the unit back and removes the kind.
 * Both dispatch ACTIVATE so listeners can refresh. UsePowerup fires the effect of an active kind,
 * Buy charges coins and adds one unit, and Reset clears the active list.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Powerups {
	public class PowerupsController
    {
		public const string ACTIVATE = "ACTIVATE_POWERUP_ON_LEVEL_PowerupsController";
		public const string BUY_EVENT = "BUY_EVENT_POWERUP_PowerupsController";

        /// <summary>
        /// A List, so activating the same kind twice stores it twice, and each Remove takes out
        /// only one entry.
        /// </summary>
        private static List<PowerupsData.TypePowerup> AvailableToUsePowerup = new List<PowerupsData.TypePowerup>();

        public static bool ActivatePowerup(PowerupsData.TypePowerup typePowerup)
        {
            int count = PowerupsData.GetCount(typePowerup);

			// Fails without any change when no units are owned.
			if (count <= 0) {
				return false;
			}
			count--;
			PowerupsData.SetCount(typePowerup, count);
			AvailableToUsePowerup.Add(typePowerup);
			EventManager.DispatchEvent(ACTIVATE);
			StatDevToDev.ActivatePowerup(typePowerup.ToString());
			return true;
        }

        public static void DeactivatePowerup(PowerupsData.TypePowerup typePowerup)
        {
			PowerupsData.SetCount(typePowerup, PowerupsData.GetCount(typePowerup) + 1);
			Debug.Log("DeactivatePowerup " + PowerupsData.GetCount(typePowerup));
			AvailableToUsePowerup.Remove(typePowerup);
			EventManager.DispatchEvent(ACTIVATE);
			StatDevToDev.DeactivatePowerup(typePowerup.ToString());
        }

		public static void Reset() {
			AvailableToUsePowerup.Clear();
		}

        public static bool Available(PowerupsData.TypePowerup typePowerup)
        {
            return AvailableToUsePowerup.Contains(typePowerup);
        }

        public static bool UsePowerup(PowerupsData.TypePowerup typePowerup)
        {
			// The kind stays in the active list after use; in this class only DeactivatePowerup
			// and Reset remove it.
			if (!Available(typePowerup)) {
				return false;
			}
			switch (typePowerup) {
				case PowerupsData.TypePowerup.Battery:
                    GrassCutter.ApplyPowerupFuel();
				break;
				case PowerupsData.TypePowerup.BlueForceField:
					EventManager.DispatchEvent(PowerupEvents.ACTIVATE_FORCE_FIELD_BLUE);
				break;
				case PowerupsData.TypePowerup.ShockWave:
					EventManager.DispatchEvent(PowerupEvents.ACTIVATE_EXPLOSION_WITH_WAVE);
				break;
			}
			StatDevToDev.UsePowerup(typePowerup.ToString());
			return true;
        }

        public static bool Buy(PowerupsData.TypePowerup typePowerup)
        {
			// Passes the price, the kind name, a category and a quantity of 1; a unit is added
			// only when the write reports success.
			bool buySuccessful = Balance.WriteCoins(
				PowerupsData.GetPrice(typePowerup), 
				typePowerup.ToString(), 
				"Powerup", 
				1);
			if (buySuccessful) {
				PowerupsData.Add(typePowerup, 1);
			}
			return buySuccessful;
        }
	}
}
