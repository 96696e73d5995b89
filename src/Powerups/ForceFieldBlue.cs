/*
 * Timed shield variant activated by ACTIVATE_FORCE_FIELD_BLUE after Init subscribes it. It follows
 * the lawnmower, fades its fresnel width in over its first frames, and counts ten unpaused seconds
 * down on a text label before exploding like the plain shield. Contacts damage rivals by 100 and
 * register an achievement without ending the shield.
 */
using System.Collections;
using System.Collections.Generic;
using AchievementsGame;
using UnityEngine;

namespace Powerups {
	public class ForceFieldBlue : MonoBehaviour {
		#region field

		[SerializeField] TextMesh labelTime;
		[SerializeField]
		GameObject bodyField;
		[SerializeField]
		GameObject explosion;

		[SerializeField]
		Collider filedCollider;

		[SerializeField] MeshRenderer meshRender;


		sbyte damageForRival = 100;
		bool startDestroyed;
		bool activeState;
		int timeToDestroy;

		#endregion

		#region low damage property

		private WaitForSecondsRealtime wait025Sec;
		private WaitForSecondsRealtime waitSec;

		#endregion

		#region additional property for transporency cach rival

		float frenselWidth;
		float stepFrenselWidth = 0.035f;
		readonly float frenselWidthMatCont = 1.35f;
		bool animateActivation = true;

		#endregion
		// Use this for initialization

		public void Init () {
			wait025Sec = new WaitForSecondsRealtime(0.25f);
			waitSec = new WaitForSecondsRealtime(1);
			EventManager.AddEventListener("ACTIVATE_FORCE_FIELD_BLUE", ActivateForceField);
			gameObject.SetActive(false);
		}

		void OnDestroy() {
			EventManager.RemoveEventListener("ACTIVATE_FORCE_FIELD_BLUE", ActivateForceField);
		}

		void OnTriggerEnter(Collider other) {
			if (startDestroyed) {
				return;
			}

			switch (other.tag) {
			case "Rival":
				Rival rival = other.GetComponent<Rival>();
				rival.Damage(damageForRival, false);
				AchievementsManager.RegisterAction("KAMIKAZE");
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
			// Set before the activeState check, so a repeat activation while active refreshes the
			// countdown to 10 without restarting anything else.
			timeToDestroy = 10;
			if (activeState) {
				return;
			}
			activeState   = true;
			transform.position = GrassCutter.GetPosition();

			gameObject.SetActive(true);
			bodyField.SetActive(true);
			explosion.SetActive(false);
			meshRender.material.SetFloat("_FresnelWidth", 0f);
			frenselWidth = 0f;
			animateActivation = true;
			filedCollider.enabled = true;
			startDestroyed = false;
			// Cancels any leftover timer or delay coroutine before a new countdown starts.
			StopAllCoroutines();
			StartCoroutine(LaunchTimerLifeField());
		}

		IEnumerator LaunchTimerLifeField() {
			yield return new WaitForFixedUpdate();
			// For example, from 10 the label reads 10, 9 and so on down to 1, a second apart, then
			// 0, and the shield breaks; the loop also ends once the object is inactive in the
			// hierarchy.
			while (timeToDestroy > 0 && gameObject.activeInHierarchy) {
				labelTime.text = "" + timeToDestroy;
				waitSec.Reset();
				yield return waitSec;
				// The real-time wait keeps running during a pause, so this holds the decrement
				// until timeScale is non-zero, checking every 0.25 seconds.
				while (Time.timeScale == 0) {
					wait025Sec.Reset();
					yield return wait025Sec;
				}

				--timeToDestroy;
			}
			labelTime.text = "0";
			DestroyForceField();
		}

		/// <summary>
		/// Called only from the countdown in this class; it sets startDestroyed so later contacts
		/// are ignored.
		/// </summary>
		void DestroyForceField() {
			startDestroyed = true;

			bodyField.SetActive(false);
			explosion.SetActive(true);
			filedCollider.enabled = false;
			EventManager.DispatchEvent("cameraShake");
			StartCoroutine(DestroyFieldAfterDelay());
		}

		IEnumerator DestroyFieldAfterDelay() {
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
			if (animateActivation) {
				// The step is per frame, not per second: at 0.035 a frame the width passes the
				// 1.35 cap on about the 39th frame and is clamped to exactly 1.35.
				frenselWidth += stepFrenselWidth;
				if (frenselWidth >= frenselWidthMatCont) {
					animateActivation = false;
					frenselWidth = frenselWidthMatCont;
				}
				meshRender.material.SetFloat("_FresnelWidth", frenselWidth);
			}
		}
	}
}
