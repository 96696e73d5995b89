/*
 * Calls init on each listed volume controller once, during its own Awake.
 */
using UnityEngine;

public class VolumeControllerInitilizerGUI : MonoBehaviour {

	[SerializeField]
	private VolumeControllerGUI[] controllers;
	
	private void Awake() {
		foreach (VolumeControllerGUI controller in controllers)
		{
			controller.init();
		}
	}
}
