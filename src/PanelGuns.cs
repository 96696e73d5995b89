using UnityEngine;
using MyGUI.Controllers;
using MyGUI.Controllers.PanelGun;
using UnityEngine.Events;
using Data;
using MyGUI;
using UnityEngine.UI;

public class PanelGuns : MonoBehaviour {
}
