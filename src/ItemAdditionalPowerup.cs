/*
 * Shop entry for one power-up type. Awake shows its price once, and each power-up purchase event
 * refreshes the owned count; the count label is not filled before the first such event. Buy
 * forwards to PowerupsController.
 */
using Powerups;
using UnityEngine;
using UnityEngine.UI;

public class ItemAdditionalPowerup : MonoBehaviour {

	#region field

	[SerializeField]
	PowerupsData.TypePowerup typePowerup;
	[SerializeField]
	Text labelCount;
	[SerializeField]
	Text labelPrice;
	#endregion

	void Awake() {
		EventManager.AddEventListener("BUY_EVENT_POWERUP_PowerupsController", UpdateInfo);
		labelPrice.text = PowerupsData.GetPrice(typePowerup).ToString();
	}

	void OnDestroy() {
		EventManager.RemoveEventListener("BUY_EVENT_POWERUP_PowerupsController", UpdateInfo);
	}

	void UpdateInfo() {
		labelCount.text = PowerupsData.GetCount(typePowerup).ToString();
	}

	public void Buy() {
		PowerupsController.Buy(typePowerup);
	}
}
