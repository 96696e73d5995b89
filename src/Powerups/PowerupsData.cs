/*
 * Stores inventory powerup counts and the player's powerup level in PlayerPrefs, and defines the
 * three kinds and their coin prices. The powerup level starts at -1. It rises one step at a time
 * when the value passed to UpgradeAfterLevelComplete reaches 18, 39 or 55. Each step unlocks the
 * kind whose enum value equals the new level and grants three units of it. NumStarsToNextLevel
 * measures the total star count against the same thresholds.
 */
using System.Collections.Generic;
using UnityEngine;
using Data;

namespace Powerups {
	public class PowerupsData
    {
		public enum TypePowerup { Battery, BlueForceField, ShockWave };
        private static readonly Dictionary<TypePowerup, int> PRICE = new Dictionary<TypePowerup, int>() {
			{ TypePowerup.Battery, 150 },
            { TypePowerup.BlueForceField, 200 },
            { TypePowerup.ShockWave, 100 },
		};

		private const string LEVEL_POWERUPS = "LEVEL_POWERUPS";
		/// <summary>
		/// Index i is powerup level i, so levels run from 0 to 2 and MAXIMAL_LEVEL is 2.
		/// </summary>
		public static readonly int[] NUM_LEVEL_TO_UPGRADE = new int[] { 18, 39, 55 };
		private static readonly Dictionary<int, TypePowerup> POWERUPS_REWARD = new Dictionary<int, TypePowerup>{
			{ 0, TypePowerup.Battery },
			{ 1, TypePowerup.BlueForceField },
			{ 2, TypePowerup.ShockWave },
		};


		private static string GetName(TypePowerup typePowerup)
        {
            // One key per kind, e.g. POWERUP_Battery.
            return "POWERUP_" + typePowerup;
        }

        public static int GetCount(TypePowerup typePowerup)
        {
            return PlayerPrefs.GetInt(GetName(typePowerup), 0);
        }

        public static void SetCount(TypePowerup typePowerup, int count)
        {
            PlayerPrefs.SetInt(GetName(typePowerup), count);
            PlayerPrefs.Save();
        }

        public static void Add(TypePowerup typePowerup, int count) {
			SetCount(typePowerup, GetCount(typePowerup) + count);
		}

        public static int GetPrice(TypePowerup typePowerup)
        {
            return PRICE[typePowerup];
        }

		public static int MAXIMAL_LEVEL {
			get {
				return NUM_LEVEL_TO_UPGRADE.Length - 1;
			}
		}

		public static int CurrentLevel { 
			get { 
				// -1 means no powerup level has been reached yet.
				return PlayerPrefs.GetInt(LEVEL_POWERUPS, -1); 
			} 
		}

        public static bool AvailableAnyPowerup() {
            return CurrentLevel > -1;
        }

		public static bool ThisLevelComplete(int level) {
			return CurrentLevel >= level;
		}

		public static bool PowerupLearning(TypePowerup typePowerup) {
			// Compares against the enum's underlying value: Battery 0, BlueForceField 1, ShockWave
			// 2.
			return CurrentLevel >= (int)typePowerup;
		}

		public static bool MaximalLevelComplete() {
			return CurrentLevel >= MAXIMAL_LEVEL;
		}

        public static bool UpgradeAfterLevelComplete(int level) {
            bool upgraded = false;
			// At most one step per call. E.g. with the level at -1 and a value of 45, i=0 passes
			// 18, so the level becomes 0 and three Battery units are added. A second call with 45
			// skips i=0 and upgrades to 1.
			for (int i = 0; i < NUM_LEVEL_TO_UPGRADE.Length && !upgraded; i++) {
    			if (level < NUM_LEVEL_TO_UPGRADE[i]) {
					break;
				} else if (level >= NUM_LEVEL_TO_UPGRADE[i] && i > CurrentLevel) {
                    upgraded = UpgradeToLevel(i);
					break;
                }
            }
            if (upgraded) {
                // Reads CurrentLevel after the upgrade, so the reward matches the new level.
                Add(POWERUPS_REWARD[CurrentLevel], 3);
            }
			return upgraded;
		}

		public static int NumStarsToNextLevel {
            get {
                // E.g. with 25 stars, 18 is passed and 39 is the first threshold above, giving 14.
                if (MaximalLevelComplete()) {
                    return 0;
                }
                int stars = 0;
                for (int i = 0; i < NUM_LEVEL_TO_UPGRADE.Length; i++) {
                    if (StartsData.TotalStars < NUM_LEVEL_TO_UPGRADE[i]) {
                        stars = NUM_LEVEL_TO_UPGRADE[i] 
                            - StartsData.TotalStars;
                        break;
                    }
                }
                return stars;
            }
        }

        static bool UpgradeToLevel(int level) {
            // Refuses any level that is not above the current one or lies past the table.
            if (level <= CurrentLevel || level >= NUM_LEVEL_TO_UPGRADE.Length) {
                return false;
            }
            PlayerPrefs.SetInt(LEVEL_POWERUPS, level);
			PlayerPrefs.Save();
            return true;
        }
	}
}
