/*
 * Holds the string event names passed to EventManager for field pickups, gun modes and the effects
 * fired when an inventory powerup is used. The gun values carry a POWERUP_ prefix that their
 * constant names lack.
 */
namespace Powerups
{
    public class PowerupEvents
    {
		public const string ACTIVATE_FORCE_FIELD = "ACTIVATE_FORCE_FIELD";
		public const string ACTIVATE_FORCE_FIELD_BLUE = "ACTIVATE_FORCE_FIELD_BLUE";
		public const string ACTIVATE_BOMB_DETONATE = "ACTIVATE_BOMB_DETONATE";
		public const string ACTIVATE_EXPLOSION_WITH_WAVE = "ACTIVATE_EXPLOSION_WITH_WAVE";

		public const string GUN_NORMAL =                   "POWERUP_GUN_NORMAL";
		public const string GUN_THREE_SHOOTS =             "POWERUP_GUN_THREE_SHOOTS";
		public const string GUN_THREE_DIFFERENT_VECTORS =  "POWERUP_GUN_THREE_DIFFERENT_VECTORS";
		public const string GUN_POWERBALL =                "POWERUP_GUN_POWERBALL";
		public const string GUN_FORCE_FIELD =              "POWERUP_GUN_FORCE_FIELD";

		public const string USE_BOMB_DETONATE = "USE_BOMB_DETONATE";
	}
}
