/*
 * Declares a component that defines nothing beyond MonoBehaviour.
 */
using UnityEngine;

public class ItemMake : MonoBehaviour {
}
