/*
 * On each enable, hides every icon, then shows one icon per completed fuel level, or only the last
 * icon once the maximum level is complete.
 */
using UnityEngine;

public class ItemxLevelEnergyIcons : MonoBehaviour {
	[SerializeField] private GameObject[] icons;

	
	private void OnEnable() {
		InitLevel();
	}

	private void InitLevel() {
		foreach (GameObject icon in icons) {
			icon.SetActive(false);
		}

		if (Data.FuelData.MaximalLevelComplete()) {
			icons[icons.Length - 1].SetActive(true);
		} else {
			int currentLevel = Data.FuelData.CurrentLevel;
			// CurrentLevel must not exceed icons.Length; level 2 shows icons 0 and 1.
			for (int i = 0; i < currentLevel; i++) {
				icons[i].SetActive(true);
			}
		}
	}
}
