/*
 * Declares a component with no behaviour beyond MonoBehaviour.
 */
using UnityEngine;

public class ItemTimeToStars : MonoBehaviour {
}
