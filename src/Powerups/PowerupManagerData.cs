/*
 * Supplies the pickup schedule and kind choice for PowerupManager. The number of pickups per level
 * comes from a table keyed by level type and level number, with 5 as the fallback. The first
 * pickup waits a random 30 to 120 seconds and later ones wait 180. Gun kinds are unlocked for good
 * through PlayerPrefs flags cached in a static list, and once the normal gun is open a gun kind is
 * picked at random.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Powerups
{
	public class PowerupManagerData
    {
		/// <summary>
		/// Normal levels 1 to 6 allow one pickup and levels 7 to 9 allow two; Terminator level 1
		/// allows one; any other type or level gets DEFAULT_NUM_POWERUPS.
		/// </summary>
		private static Dictionary<string, Dictionary<byte, byte>> NUM_POWERUPS_FOR_LEVELS = new Dictionary<string, Dictionary<byte, byte>>{
            {
                "Normal",
                new Dictionary<byte, byte>(){
                		   { 1, 1},{ 2, 1},{ 3, 1},{ 4, 1 }, { 5, 1},{ 6, 1}, { 7, 2}, { 8, 2}, { 9, 2},
            }
            },
            {
                "Terminator",
                new Dictionary<byte, byte>(){
                    { 1, 1},
            }
            },
        };

        private const byte DEFAULT_NUM_POWERUPS = 5;
		static byte MaximumCount {
            get {
				if (NUM_POWERUPS_FOR_LEVELS.ContainsKey(LevelManager.CurrentType) && NUM_POWERUPS_FOR_LEVELS[LevelManager.CurrentType].ContainsKey(LevelManager.CurrentLevel))
				{
					return NUM_POWERUPS_FOR_LEVELS[LevelManager.CurrentType][LevelManager.CurrentLevel];
				} else
				{
					return DEFAULT_NUM_POWERUPS;
				}
			}
		}

		public static float GetTimeToNextPowerup(byte numPowerup)
		{
			// Returning 0 ends PowerupManager's loop; e.g. on Normal level 7 the limit is 2, so
			// the call for pickup 3 returns 0.
			if (numPowerup > MaximumCount)
			{
				return 0;
			}
			if (numPowerup == 1)
			{
				// Float Random.Range includes both ends.
				return Random.Range(30f, 120f);
			}
			return 180f;
		}

		/// <summary>
		/// Cache of opened kinds; TypePowerupIsOpened fills it from PlayerPrefs on the first
		/// positive read, so later checks skip PlayerPrefs.
		/// </summary>
		static List<Powerup.TypePowerup> OpenedPowerups = new List<Powerup.TypePowerup>();

		internal static void OpenTypePowerup(Powerup.TypePowerup typePowerup)
		{
			if (OpenedPowerups.Contains(typePowerup))
				return;
			OpenedPowerups.Add(typePowerup);
			PlayerPrefs.SetInt("OpenPowerupType_" + typePowerup.ToString(), 1);
			PlayerPrefs.Save();
		}

		static bool TypePowerupIsOpened(Powerup.TypePowerup typePowerup)
		{
			if (OpenedPowerups.Contains(typePowerup))
				return true;
			if (PlayerPrefs.GetInt("OpenPowerupType_" + typePowerup.ToString(), 0) > 0)
			{
				OpenedPowerups.Add(typePowerup);
				return true;
			}
			return false;
		}

		private static readonly Powerup.TypePowerup[] GUNS_POWERUPS = {Powerup.TypePowerup.GunNormal, Powerup.TypePowerup.GunThreeShort, Powerup.TypePowerup.GunThreeDifVectors, 
			Powerup.TypePowerup.GunPowerball, Powerup.TypePowerup.GunForceField};
		public static Powerup.TypePowerup GetTypePowerup(bool exceptionAdditionalHP)
		{
			// While any gun kind is still locked, reaching Normal level 16 or higher opens all
			// five at once and returns GunThreeShort for that call.
			if (!TypePowerupIsOpened(Powerup.TypePowerup.GunNormal) ||
			    !TypePowerupIsOpened(Powerup.TypePowerup.GunThreeShort) ||
			    !TypePowerupIsOpened(Powerup.TypePowerup.GunThreeDifVectors) ||
			    !TypePowerupIsOpened(Powerup.TypePowerup.GunPowerball) ||
			    !TypePowerupIsOpened(Powerup.TypePowerup.GunForceField)
			    )
			{
				if (LevelManager.CurrentType.Equals("Normal") && LevelManager.CurrentLevel >= 16)
				{
					OpenTypePowerup(Powerup.TypePowerup.GunNormal);
					OpenTypePowerup(Powerup.TypePowerup.GunThreeShort);
					OpenTypePowerup(Powerup.TypePowerup.GunThreeDifVectors);
					OpenTypePowerup(Powerup.TypePowerup.GunPowerball);
					OpenTypePowerup(Powerup.TypePowerup.GunForceField);
					return Powerup.TypePowerup.GunThreeShort;
				}
			}
			// Without GunNormal opened the result is None, which stops the schedule; e.g. a fresh
			// player below Normal level 16 gets no pickups.
			if (TypePowerupIsOpened(Powerup.TypePowerup.GunNormal))
				return GUNS_POWERUPS[Random.Range(0, GUNS_POWERUPS.Length)];
			return Powerup.TypePowerup.None;
		}
	}
}
