/*
 * Shows a destroy-monster button once the level reports three stars; a click broadcasts the
 * monster-destroying event and hides it again. It starts hidden, and on Normal levels below 9 it
 * is never wired up.
 */
using UnityEngine;
using UnityEngine.UI;

public class ButtonDestroyMonster : MonoBehaviour {
	// Use this for initialization
	void Awake() {
		HideButton();
		if(LevelManager.CurrentLevel < 9 && LevelManager.CurrentType.Equals("Normal")) { return; }

		gameObject.GetComponent<Button>().onClick.AddListener(DestroyMonster);
		EventManager.AddEventListener("level3StarsComplete", ShowButton);
	}

	void HideButton() {
		gameObject.SetActive(false);
	}

	void ShowButton() {
		gameObject.SetActive(true);
	}

	void DestroyMonster() {
		EventManager.DispatchEvent("DESTOROY_MONSTER_3STARS");
		HideButton();
	}

	void OnDestroy() {
		EventManager.RemoveEventListener("level3StarsComplete", ShowButton);
	}
}
