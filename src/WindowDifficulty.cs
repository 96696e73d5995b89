/*
 * An empty component: it declares no fields, methods or behaviour.
 */
using UnityEngine;
using UnityEngine.Events;

public class WindowDifficulty : MonoBehaviour {
}
