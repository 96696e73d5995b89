/*
 * Short-lived shield that follows the lawnmower after the ACTIVATE_FORCE_FIELD event. A rival hit
 * damages the rival, registers an achievement and breaks the shield; a laser only breaks it;
 * destructible objects are damaged without breaking it. Breaking swaps the body for the explosion,
 * disables the collider, shakes the camera and clears activeState after 0.25 seconds of real time.
 */
using System.Collections;
using UnityEngine;

namespace Powerups {
	public class ForceField : MonoBehaviour {
		#region field

		[SerializeField]
		GameObject bodyField;
		[SerializeField]
		GameObject explosion;

		[SerializeField]
		Collider filedCollider;

		/// <summary>
		/// Damage applied to both rivals and destructible objects.
		/// </summary>
		sbyte damageForRival = 3;
		bool startDestroyed;
		bool activeState;

		#endregion

		#region low damage property

		private WaitForSecondsRealtime wait025Sec;

		#endregion

		#region additional property for transporency cach rival

		float frenselWidth;
		float stepFrenselWidth = 0.035f;
		readonly float frenselWidthMatCont = 1.35f;

		#endregion
		// Use this for initialization

		void Awake() {
			wait025Sec = new WaitForSecondsRealtime(0.25f);
			EventManager.AddEventListener("ACTIVATE_FORCE_FIELD", ActivateForceField);
			// The event listener stays registered after deactivation, so the hidden field can
			// still be switched on later.
			gameObject.SetActive(false);
		}

		void OnDestroy() {
			EventManager.RemoveEventListener("ACTIVATE_FORCE_FIELD", ActivateForceField);
		}

		void OnTriggerEnter(Collider other) {
			// Ignores contacts from the moment breaking starts until the next activation resets
			// the flag.
			if (startDestroyed) {
				return;
			}

			switch (other.tag) {
			case "Rival":
				Rival rival = other.GetComponent<Rival>();
				rival.Damage(damageForRival, false);
				DestroyForceField();
				AchievementsGame.AchievementsManager.RegisterAction("KAMIKAZE");
				break;
			case "Laser":
				DestroyForceField();
				break;
			case "DestructibleStaticObj":
			case "DestructibleDynamicalObj":
				other.GetComponent<DestructibleStaticObj>().Damage(damageForRival);
				break;
			}
		}

		public bool activeSelf {
			get {
				return activeState;
			}
		}

		#region Functionality

		void ActivateForceField() {
			// A repeat activation is ignored while active, including the 0.25 seconds while the
			// explosion plays.
			if (activeState) {
				return;
			}
			activeState   = true;
			transform.position = GrassCutter.GetPosition();

			gameObject.SetActive(true);
			bodyField.SetActive(true);
			explosion.SetActive(false);
			filedCollider.enabled = true;
			startDestroyed = false;
		}

		public void DestroyForceField() {
			if (startDestroyed) {
				return;
			}
			startDestroyed = true;

			bodyField.SetActive(false);
			explosion.SetActive(true);
			filedCollider.enabled = false;
			EventManager.DispatchEvent("cameraShake");
			StartCoroutine(DestroyFieldAfterDelay());
		}

		IEnumerator DestroyFieldAfterDelay() {
			// Reset lets the cached wait run its full 0.25 seconds again on each break.
			wait025Sec.Reset();
			yield return wait025Sec;
			activeState = false;
		}
		#endregion

		void Update() {
			if (!activeState) {
				return;
			}
			transform.position = GrassCutter.GetPosition();
		}
	}
}
