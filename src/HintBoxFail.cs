/*
 * Hides its own object when it wakes; Hide lets other code hide it again.
 */
using UnityEngine;

public class HintBoxFail : MonoBehaviour {

	void Awake() {
		Hide();
	}

	private void Show() {
		gameObject.SetActive(true);
	}

	public void Hide() {
		gameObject.SetActive(false);
	}
}
