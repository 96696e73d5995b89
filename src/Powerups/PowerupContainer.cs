/*
 * A timed pickup placed on a free level cell. Init starts a 30-second countdown on a text label;
 * when it ends, the effects hide and the animator gets its Hide trigger. A collider tagged
 * GrassCutter stops the countdown, dispatches the event mapped to this kind, marks the kind as
 * seen in PlayerPrefs, plays the sound and destroys the object. Disabling frees the cell in
 * LevelDataController under the type Energy. The "new" label shows until the kind has been picked
 * up once.
 */
using System.Collections;
using UnityEngine;

namespace Powerups{
	public class PowerupContainer : IGameElement{
		[SerializeField]
		private TextMesh labelTime;
		[SerializeField]
		private GameObject spEffectShow;
		[SerializeField]
		private Powerup.TypePowerup typePowerup;
		[SerializeField]
		private AudioSource audioSource;
		[SerializeField]
		private GameObject labelNew;
		[SerializeField]
		private Animator animator;

		private WaitForSeconds waitSec;

		private bool IsPowerupOpened
		{
			// One key per kind, e.g. ContainerPowerup_GunNormal; any positive value counts as
			// opened.
			get { return PlayerPrefs.GetInt("ContainerPowerup_" + typePowerup.ToString(), 0) > 0; }
		}

		void PowerupOpen(Powerup.TypePowerup typePowerup)
		{
			PlayerPrefs.SetInt("ContainerPowerup_" + typePowerup.ToString(), 1);
			PlayerPrefs.Save();
		}

		public void Init()
		{
			waitSec = new WaitForSeconds(1);
			init();
			animator.SetTrigger("DefaultState");
			spEffectShow.SetActive(true);
			labelNew.SetActive(!IsPowerupOpened);
			StartCoroutine(WorkCounter());
			CorrectPositionsLabels();
		}

		void CorrectPositionsLabels()
		{
			// At the bottom border, the timer label moves into the new label's position before
			// that label is hidden.
			if (point.z == LevelDataController.TopPointBorder)
			{
				labelNew.SetActive(false);
			}
			else if (point.z == LevelDataController.DownPointBorder)
			{
				labelTime.transform.localPosition = labelNew.transform.localPosition;
				labelNew.SetActive(false);
			}
		}

		IEnumerator WorkCounter()
		{
			byte timeLife = 30;
			labelTime.text = Utils.NumbersToString.Min2Symbols(timeLife);
			while (timeLife > 0)
			{
				yield return waitSec;
				// Each tick shows the seconds left, 29 down to 0, so 30 s pass before the hide.
				timeLife--;
				labelTime.text = Utils.NumbersToString.Min2Symbols(timeLife);
			}
			labelTime.gameObject.SetActive(false);
			labelNew.SetActive(false);
			spEffectShow.SetActive(false);
			animator.SetTrigger("Hide");
		}

		private void Awake(){
	        type = "Energy";
		}
        void Start()
        {
            type = "Energy";
        }
        void OnDisable()
        {
            // Unity also calls OnDisable when the object is destroyed, so the cell is freed after
            // a pickup as well.
            destroy();
        }

        public override void destroy()
        {
            LevelDataController.SetFreeCell(point, type);
        }

        void OnTriggerEnter(Collider other)
        {
            if (other.tag == "GrassCutter")
            {
                // Stops the countdown so it cannot fire the Hide trigger after the pickup.
                StopAllCoroutines();
                ApplyPowerup();
            }
        }

        private void ApplyPowerup()
        {
            // Indexes Powerup.EVENTS directly, so the kind must have an entry there.
            EventManager.DispatchEvent(Powerup.EVENTS[typePowerup]);
			if (!IsPowerupOpened)
			{
				PowerupOpen(typePowerup);
			}
			if (audioSource != null) {
				VolumeManager.InitLevelVolume(audioSource, VolumeManager.TypeVolume.SOUND);
				audioSource.Play();
			}
            DestroyPowerup();
        }

		public void DestroyPowerup() {
			GameObject.Destroy(gameObject);
        }
	}
}
