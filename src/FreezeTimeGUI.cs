/*
 * Shows a whole-second count in a text label and shows or hides its own GameObject.
 */
using UnityEngine;
using UnityEngine.UI;

public class FreezeTimeGUI : MonoBehaviour {
	[SerializeField]
	private Text labelProgress;

	public void updateInfo(int numSec) {
		labelProgress.text = numSec.ToString();
	}

	public void show() {
		gameObject.SetActive(true);
	}
	
	public void hide() {
		gameObject.SetActive(false);
	}
}
