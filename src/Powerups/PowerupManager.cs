/*
 * Spawns field powerup containers on a schedule once the game starts. On startGame it unsubscribes
 * and runs a coroutine. Before each pickup the coroutine asks PowerupManagerData for the wait and
 * the kind, then clones the matching prefab at a random free position and calls Init on the copy.
 * The loop ends when the wait comes back 0, past the level's limit, or the kind is None.
 */
using System.Collections;
using UnityEngine;

namespace Powerups{
	public class PowerupManager : MonoBehaviour {
		[Header("CONTAINER POWERUPS")]
#region EXAMPLES POWERUPS
#pragma warning disable 414
		[Header("EXAMPLES POWERUPS")]
		[SerializeField]
		private PowerupContainer powerupGunNormal;
		[SerializeField]
		private PowerupContainer powerupGunThreeShots;
		[SerializeField]
		private PowerupContainer powerupGunThreeDifVectors;
		[SerializeField]
		private PowerupContainer powerupGunPowerball;
		[SerializeField]
		private PowerupContainer powerupGunForcefield;
#pragma warning restore 414
#endregion

		private bool AdditionalHPUsed;

	    private void Awake() {
	        EventManager.AddEventListener("startGame", ActivatePowerupManager);
	    }

	    private void OnDestroy() {
	        EventManager.RemoveEventListener("startGame", ActivatePowerupManager);
	    }

	    void ActivatePowerupManager()
	    {
	        // Unsubscribing here makes the schedule start only once, even if startGame is
	        // dispatched again.
	        EventManager.RemoveEventListener("startGame", ActivatePowerupManager);
	        StartCoroutine(StartSceanriousPowerups());
	    }

		IEnumerator StartSceanriousPowerups()
		{
			byte numPowerup = 1;
			// The post-increment asks for pickup 1 and leaves numPowerup at 2, so the loop's first
			// query is for pickup 2, then 3, and so on.
			float timeToNextPowerup = PowerupManagerData.GetTimeToNextPowerup(numPowerup++);
			Powerup.TypePowerup typePowerup = NextPowerup;
			while (timeToNextPowerup > 0 && typePowerup != Powerup.TypePowerup.None) {
				yield return new WaitForSeconds(timeToNextPowerup);
				// The flag is set before spawning and passed to GetTypePowerup on later choices.
				if (typePowerup == Powerup.TypePowerup.AdditionalHP) {
					AdditionalHPUsed = true;
				}
				CreatePowerupContainer(typePowerup);
				timeToNextPowerup = PowerupManagerData.GetTimeToNextPowerup(numPowerup);
                typePowerup = NextPowerup;
                numPowerup++;
			}
			yield return new WaitForEndOfFrame();
		}

        private Powerup.TypePowerup NextPowerup
        {
		    get { return PowerupManagerData.GetTypePowerup(AdditionalHPUsed); }
        }

		void CreatePowerupContainer(Powerup.TypePowerup typePowerup) {
			Vector3 pos = LevelDataController.GetRandomFreePos(true);
			PowerupContainer container = SelectPowerupContainer(typePowerup);
			// Kinds without a prefab, such as ForceField, BombDetonate and AdditionalHP, produce
			// no container.
			if (container == null) {
				return;
			}
			PowerupContainer powerupContainer = Instantiate(container);
            powerupContainer.transform.position = pos;
			powerupContainer.Init();
		}

		/// <summary>
		/// Only the five gun kinds map to serialized prefabs.
		/// </summary>
		PowerupContainer SelectPowerupContainer(Powerup.TypePowerup typePowerup) {
			switch (typePowerup) {
				case Powerup.TypePowerup.GunNormal:
					return powerupGunNormal;
				case Powerup.TypePowerup.GunThreeShort:
					return powerupGunThreeShots;
				case Powerup.TypePowerup.GunThreeDifVectors:
					return powerupGunThreeDifVectors;
				case Powerup.TypePowerup.GunForceField:
					return powerupGunForcefield;
				case Powerup.TypePowerup.GunPowerball:
					return powerupGunPowerball;
				default:
					return null;
			}
		}
	}
}
