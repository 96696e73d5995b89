/*
 * Lists the pickup powerup kinds that can appear on the field, with None as a sentinel, and maps
 * each kind to the event name that is dispatched when it is picked up.
 */
using System.Collections.Generic;

namespace Powerups
{
	public class Powerup{
	    public enum TypePowerup 
	    {
	        ForceField,
			BombDetonate,
			AdditionalHP,
			GunNormal,
			GunThreeShort,
			GunThreeDifVectors,
			GunPowerball,
			GunForceField,
			None,
	    };
			 
		/// <summary>
		/// AllPowerups leaves out None.
		/// </summary>
		public static readonly TypePowerup[] AllPowerups = new TypePowerup[] {
			TypePowerup.ForceField,
			TypePowerup.BombDetonate,
			TypePowerup.AdditionalHP,
			TypePowerup.GunNormal,
			TypePowerup.GunThreeShort,
			TypePowerup.GunThreeDifVectors,
			TypePowerup.GunPowerball,
			TypePowerup.GunForceField
		};

		/// <summary>
		/// AdditionalHP has no entry, so only the listed kinds can be used as keys when this
		/// dictionary is indexed directly.
		/// </summary>
		public static readonly Dictionary<TypePowerup, string> EVENTS = new Dictionary<TypePowerup, string>{
			{TypePowerup.ForceField, PowerupEvents.ACTIVATE_FORCE_FIELD},
			{TypePowerup.BombDetonate, PowerupEvents.ACTIVATE_BOMB_DETONATE},
			{TypePowerup.GunNormal, PowerupEvents.GUN_NORMAL},
			{TypePowerup.GunThreeShort, PowerupEvents.GUN_THREE_SHOOTS},
			{TypePowerup.GunThreeDifVectors, PowerupEvents.GUN_THREE_DIFFERENT_VECTORS},
			{TypePowerup.GunPowerball, PowerupEvents.GUN_POWERBALL},
			{TypePowerup.GunForceField, PowerupEvents.GUN_FORCE_FIELD},
		};

		
	}
}
