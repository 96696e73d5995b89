/*
 * A comic entry in a selection list. init stores the scene and shows either the unlocked look
 * (film icon, unlocked backing) or the locked look (block icon, locked backing). Only the unlocked
 * state adds a click handler, and that handler loads the stored scene through PreloaderGame.
 */
using UnityEngine;
using UnityEngine.UI;

public class ItemSelectCommics : MonoBehaviour, ItemIPageinfo {
	[SerializeField] private GameObject IconFilm;
	[SerializeField] private GameObject IconBlock;
	[SerializeField] private GameObject substrateUnlock;
	[SerializeField] private GameObject substrateLock;

    private ScenesList.ScenesName nameScene;
    private byte numberPage;

	private bool openedCommics = false;

	public byte NumberPage {get { return numberPage; } set { numberPage=value; } }

	public void init(ScenesList.ScenesName nameScene, bool openedState) {
		this.nameScene = nameScene;

		if (openedState) {
			setStateActive();
		} else {
			setStateNotActive();
		}
	}

	private void setStateActive() {
		substrateLock.SetActive(false);

		IconBlock.SetActive(false);
		IconFilm.SetActive(true);
		substrateUnlock.SetActive(true);

		// Each opened init adds another listener. The openedCommics guard makes any extra calls do
		// nothing.
		GetComponent<Button>().onClick.AddListener(openCommicsScreen);
	}

	private void setStateNotActive() {
		substrateLock.SetActive(true);

		IconBlock.SetActive(true);
		IconFilm.SetActive(false);
		substrateUnlock.SetActive(false);
	}

	private void openCommicsScreen() {
		// After the first click starts a load, later clicks return here and start no second load.
		if (openedCommics) { return; }
		openedCommics = true;
		PreloaderGame.ShowAndLoadScene((int)nameScene);
	}

}
