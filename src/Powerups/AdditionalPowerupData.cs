/*
 * Declares AdditionalPowerupData in the Powerups namespace, with no members.
 */
namespace Powerups {
	public class AdditionalPowerupData {
	}
}
