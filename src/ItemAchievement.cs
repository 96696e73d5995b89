/*
 * Declares a component with no fields or behaviour beyond MonoBehaviour.
 */
using UnityEngine;

public class ItemAchievement : MonoBehaviour {
}
