using UnityEngine;
using MyGUI.Controllers;
using UnityEngine.Events;
using Data;
using MyGUI;
using UnityEngine.UI;

/// <summary>
/// Declares a component with no members of its own.
/// </summary>
public class PanelGuns : MonoBehaviour {
}
