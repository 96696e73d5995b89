/*
 * An empty MonoBehaviour with no fields or behavior of its own.
 */
using UnityEngine;
using GameElements;

public class Fire : MonoBehaviour
{

}
