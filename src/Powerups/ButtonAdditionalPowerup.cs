/*
 * In-level button for one power-up type. It hides in Awake and reappears on each level power-up
 * activation event when PowerupsController reports the type available. A click tries to use the
 * power-up.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Powerups {
	public class ButtonAdditionalPowerup : MonoBehaviour {
		#region field
		[SerializeField] 
		PowerupsData.TypePowerup typePowerup;
		#endregion

		void Awake() {
			EventManager.AddEventListener("ACTIVATE_POWERUP_ON_LEVEL_PowerupsController", UpdateStateButton);
			GetComponent<Button>().onClick.AddListener(UsePowerup);
			Hide();
		}

		void OnDestroy() {
			EventManager.RemoveEventListener("ACTIVATE_POWERUP_ON_LEVEL_PowerupsController", UpdateStateButton);
		}

		void UpdateStateButton() {
			gameObject.SetActive(PowerupsController.Available(typePowerup));
		}

		void Hide() {
			gameObject.SetActive(false);
		}

		public void UsePowerup() {
			// A refused use plays the locked sound; the button hides either way.
			if (!PowerupsController.UsePowerup(typePowerup)) {
				GuiAudio.Locked();
			}
			Hide();
		}
	}
}
