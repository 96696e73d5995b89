/*
 * Declares an empty component that has no fields or behaviour.
 */
using UnityEngine;

namespace Controls {
    public class ButtonActiveteGUN : MonoBehaviour {
    }
}
