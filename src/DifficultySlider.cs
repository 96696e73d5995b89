/*
 * Declares a Unity component class with no fields, callbacks or behavior.
 */
using UnityEngine;

public class DifficultySlider : MonoBehaviour
{
}
