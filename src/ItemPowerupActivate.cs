/*
 * Drives one tile for a purchasable powerup. The tile stays hidden until the powerup level unlocks
 * its kind, then shows the owned count and one of three looks: buy, normal or activated. A click
 * goes through SelectAction, which buys, activates or deactivates and then refreshes the tile.
 * Counts are kept in PowerupsData and the active set in PowerupsController. Disabling the tile
 * while a Battery is active spends that Battery and registers an achievement action.
 */
using UnityEngine;
using UnityEngine.UI;
using Powerups;
using AchievementsGame;

public class ItemPowerupActivate : MonoBehaviour
{
	[SerializeField]
	private PowerupsData.TypePowerup typePowerup;
	[SerializeField]
	private RectTransform icon;
	[SerializeField]
	private Text labelCount;
	[SerializeField]
	private GameObject substrateBlock;
	[SerializeField]
	private GameObject substrateActivate;
	[SerializeField]
	private GameObject priceObject;
	[SerializeField]
	private Text labelActivate;
	[SerializeField]
	private Text labelPrice;

    Vector3 defaultPosIcon, posIcon0Count;

	/// <summary>
	/// True while this kind is in the controller's active list, whatever the stored count is.
	/// </summary>
	private bool activateState {
		get { return PowerupsController.Available(typePowerup); }
	}

	private bool buyState {
		get { return PowerupsData.GetCount(typePowerup) <= 0; }
	}

	private void Awake() {
        labelPrice.text = PowerupsData.GetPrice(typePowerup).ToString();
        defaultPosIcon = icon.localPosition;
        posIcon0Count = defaultPosIcon;
        // When the count label is hidden, the icon sits 22 units lower, e.g. a default y of 10
        // becomes -12.
        posIcon0Count.y -= 22;
	}
	
	private void OnEnable() {
		UpdateData();
	}

	public void Show() {
		gameObject.SetActive(true);
		UpdateData();
	}

	/// <summary>
	/// Per-kind flag that defaults to 1, so the first refresh for each kind shows its description
	/// once and then stores 0.
	/// </summary>
	bool isFirstLaunch
	{
		get { return PlayerPrefs.GetInt("WindowCraftFirstOpen" + typePowerup, 1) == 1; }
		set { PlayerPrefs.SetInt("WindowCraftFirstOpen" + typePowerup, value ? 1 : 0); PlayerPrefs.Save(); }
	}

    /// <summary>
    /// Runs from OnEnable and Show, and again after every successful buy or activate and every
    /// deactivate attempt.
    /// </summary>
    void UpdateData() {
		// PowerupLearning compares the powerup level with the enum value, so Battery appears from
		// level 0, BlueForceField from 1 and ShockWave from 2.
		if (!PowerupsData.PowerupLearning(typePowerup)) {
			gameObject.SetActive(false);
			return;
		} else {
			gameObject.SetActive(true);
		}
		int countPowerup = PowerupsData.GetCount(typePowerup);

        if (countPowerup > 0)
        {
            labelCount.gameObject.SetActive(true);
            icon.localPosition = defaultPosIcon;
        }
        else
        {
            labelCount.gameObject.SetActive(false);
            icon.localPosition = posIcon0Count;
        }

        labelCount.text = countPowerup.ToString();

        // An active powerup shows the activated look even at count 0, because activation has
        // already taken one unit off the count.
        if (countPowerup <= 0 && !activateState) {
			SetStateToBuy();
		} else if (activateState) {
			SetStateActivated();
		} else {
		    SetStateNormal();
		}

        if (isFirstLaunch) {
            ShowDescription();
            isFirstLaunch = false;
        }
	}

    void ShowDescription() {
        // Any kind not listed below keeps the Battery phrase index.
        int indPhrase = 38;
        switch (typePowerup) {
            case PowerupsData.TypePowerup.Battery:
            indPhrase = 38;
            break;
			case PowerupsData.TypePowerup.BlueForceField:
            indPhrase = 39;
            break;
            case PowerupsData.TypePowerup.ShockWave:
            indPhrase = 40;
            break;
		}

        WindowMessage.ShowMessage(Phrase.GetPhrase(indPhrase));
    }

	void SetStateToBuy() {
		labelActivate.gameObject.SetActive(false);
		priceObject.SetActive(true);
		substrateActivate.SetActive(false);
		substrateBlock.SetActive(true);
		priceObject.SetActive(true);
	}

	void SetStateNormal() {
		labelActivate.gameObject.SetActive(true);
		labelActivate.text = Phrase.GetPhrase(153);
		priceObject.SetActive(false);
		substrateActivate.SetActive(false);
		substrateBlock.SetActive(false);
	}

	void SetStateActivated() {
		labelActivate.gameObject.SetActive(true);
		labelActivate.text = Phrase.GetPhrase(154);
		priceObject.SetActive(false);
		substrateActivate.SetActive(true);
		substrateBlock.SetActive(false);
	}

	public void SelectAction() {
		// The order matters: with count 0 and the kind active, the click deactivates and gives the
		// unit back instead of buying.
		if (buyState && !activateState) {
			BuyPowerup();
		} else if (!activateState) {
			Activate();
		} else {
			Deactivate();
		}
	}
	
	private void BuyPowerup() {
		if (PowerupsController.Buy(typePowerup)) {
			UpdateData();
			GuiAudio.Cash();
		}
	}

	private void Activate() {
		if (PowerupsController.ActivatePowerup(typePowerup)) {
			UpdateData();
		}
	}

	private void Deactivate() {
		// Deactivating returns a unit to the count, so it runs only for an active kind; the tile
		// refreshes in either case.
		if (PowerupsController.Available(typePowerup)) {
			PowerupsController.DeactivatePowerup(typePowerup);
		}
		UpdateData();
	}

	private void OnDisable() {
		// Closing the tile with an active Battery applies its effect through UsePowerup.
		if (typePowerup.Equals(PowerupsData.TypePowerup.Battery) && 
			PowerupsController.Available(typePowerup)) {
			PowerupsController.UsePowerup(typePowerup);
			AchievementsManager.RegisterAction("VOLATILE");
		}
	}
}
