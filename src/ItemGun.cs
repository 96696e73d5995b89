/*
 * Declares a component with no members beyond MonoBehaviour.
 */
using UnityEngine;
using Data;
using UnityEngine.UI;
using MyGUI;
using MyGUI.Controllers;

public class ItemGun : MonoBehaviour {

}
