/*
 * Declares AdditionalPowerupManager, a MonoBehaviour component with no fields or methods.
 */
using UnityEngine;

namespace Powerups {
	public class AdditionalPowerupManager : MonoBehaviour {
	}
}
