/*
 * Declares a component that adds nothing to MonoBehaviour.
 */
using UnityEngine;

public class ProgressGrassCuttingGUI : MonoBehaviour {
}
