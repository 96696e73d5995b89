/*
 * Declares an empty component that has no fields or behaviour.
 */
using UnityEngine;

namespace Powerups {
	public class LabelAdditionalPowerup : MonoBehaviour {
		
	}
}
