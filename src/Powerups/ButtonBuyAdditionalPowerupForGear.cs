/*
 * Declares ButtonBuyAdditionalPowerupForGear, a MonoBehaviour component with no members.
 */
using UnityEngine;

namespace Powerups {
	public class ButtonBuyAdditionalPowerupForGear : MonoBehaviour {
	}
}
