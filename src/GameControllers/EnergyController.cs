/*
 * Places a single energy pickup at a random free spot when createEnergy is dispatched, hides it on
 * hideEnergy, and plays a sound when it appears. Listeners are registered only for Normal levels
 * from 8 up or for other level types; otherwise Awake returns early and the component stays inert.
 */
using UnityEngine;

namespace GameControllers
{
    public class EnergyController : MonoBehaviour
    {
        public const string CREATE_ENERGY = "createEnergy";
        public const string HIDE_ENERGY = "hideEnergy";

        public GameObject energy;
        public AudioClip soundCreateEnergy;

        private AudioSource audioSource;

        private bool energyLive;

        void Awake()
        {
            if (LevelManager.CurrentLevel < 8 && LevelManager.CurrentType.Equals("Normal"))
                return;

            audioSource = gameObject.AddComponent<AudioSource>();
            audioSource.playOnAwake = false;
            
            EventManager.AddEventListener(CREATE_ENERGY, createJerrycan);
            EventManager.AddEventListener(HIDE_ENERGY, hideJerrycan);
        }

        void OnDestroy()
        {
            EventManager.RemoveEventListener(CREATE_ENERGY, createJerrycan);
            EventManager.RemoveEventListener(HIDE_ENERGY, hideJerrycan);
        }

        void createJerrycan()
        {
            // Only one pickup can be live at a time; a create call while one exists is ignored
            // until hideJerrycan clears the flag.
            if (energyLive)
                return;

            energyLive = true;

            Vector3 pos = LevelDataController.GetRandomFreePos(true);
            // The object keeps its own height; only X and Z come from the random free position.
            pos.y = energy.transform.position.y;
            energy.transform.position = pos;
            energy.SetActive(true);

            audioSource.clip = soundCreateEnergy;
            VolumeManager.InitLevelVolume(audioSource, VolumeManager.TypeVolume.SOUND);
            audioSource.Play();
        }

        void hideJerrycan()
        {
            energyLive = false;
            energy.SetActive(false);
        }
    }
}
