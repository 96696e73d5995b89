/*
 * An empty component: it declares no fields, methods or behaviour.
 */
using UnityEngine;
using UnityEngine.UI;

public class ButtonDifficulty : MonoBehaviour {

}
