/*
 * Runs a floor button that lowers a set of hedges while the player, a rival or an object whose
 * name starts with "Box" stands on it. Each entering collider is kept in a list, and the first one
 * to arrive starts the hide animation, the hedge hiding and a sound. Without a timer, the hedges
 * rise again as soon as the last collider leaves. With a timer, leaving does nothing by itself. A
 * countdown shown on the counter clouds decides instead: when it ends, the hedges rise if the
 * button is empty, or hide again and restart the countdown if something is still on it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Hedges
{
    public class ButtonHedge : MonoBehaviour
    {
        [SerializeField]
        private string audioStoneSlideHide = "Audio/AroundWorld/SpecialEffects/STONE_SLIDE";
        [SerializeField]
        private string audioStoneSlideShow = "Audio/AroundWorld/SpecialEffects/STONE_SLIDE_REVERSE";
        
        private Animator animator;
        [SerializeField]
        private bool withTimer;
        [SerializeField]
        private CloudGameObject[] countiersGUI;
        [SerializeField]
        private byte timeToEnable = 5;
        private AudioClip audioClipHide;
        private AudioClip audioClipShow;
        private AudioSource audioSource;
        private WaitForSeconds wait;
        [SerializeField]
        private Hedge[] hedges;
        /// <summary>
        /// Colliders currently on the button; each one is stored once.
        /// </summary>
        private List<Collider> colliders = new List<Collider>();
        /// <summary>
        /// True from the moment the hedges are hidden until they are shown again; it stops repeated
        /// entries from restarting the animation and timer.
        /// </summary>
        private bool active;

        private IEnumerator StartCounterToEnable(){
            // The one-second wait object is created on first use and reused for every countdown.
            if(wait == null)
                wait = new WaitForSeconds(1f);
            byte sec = timeToEnable;
            foreach(CloudGameObject counter in countiersGUI)
            {
                counter.gameObject.SetActive(true);
                counter.ShowText(sec.ToString());
            }
            // With timeToEnable 5 the clouds show 5, then 4 down to 0 after each second, giving
            // five one-second waits in total.
            while(sec-- > 0)
            {
                yield return wait;
                foreach(CloudGameObject counter in countiersGUI)
                {
                    if(counter!=null)
                        counter.ShowText(sec.ToString());
                }              
            }
            if(colliders.Count==0){
                ShowHedges();
            } else {
                // Something is still on the button, so hiding runs again and starts a fresh
                // countdown; the hedges stay down as long as it is occupied.
                HideHedges();
            }
        }

        private void Awake() {
            this.animator = GetComponent<Animator>();
            this.animator.enabled = true;
            this.audioClipHide = Resources.Load<AudioClip>(audioStoneSlideHide);
            this.audioClipShow = Resources.Load<AudioClip>(audioStoneSlideShow);
            // The audio source is added at runtime, so the prefab does not need one; playOnAwake
            // is cleared so it stays silent until a clip is chosen.
            this.audioSource = gameObject.AddComponent<AudioSource>();
            this.audioSource.playOnAwake = false;
        }

        private void OnTriggerEnter(Collider other) {
            // Only objects whose name begins with "Box" count among the other objects; a name that
            // merely contains it elsewhere does not.
            if(other.tag.Equals("GrassCutter") || other.tag.Equals("Rival") || other.name.IndexOf("Box") == 0){
                if(!active)
                    HideHedges();
                if(!colliders.Contains(other))
                    colliders.Add(other);
            }
        }

        private void OnTriggerExit(Collider other) {
            if(colliders.Contains(other)){
                colliders.Remove(other);
                // With a timer, the countdown coroutine decides when to show the hedges, so
                // leaving is ignored here.
                if(colliders.Count==0 && !withTimer){
                    ShowHedges();
                }
            }
        }

        private void HideHedges(){
            active = true;
            this.animator.SetTrigger("Hide");
            foreach(Hedge hedge in hedges)
                if(hedge != null)
                    hedge.Hide();
            // Volume is set again before each play, so the current sound setting applies.
            VolumeManager.InitLevelVolume(audioSource, VolumeManager.TypeVolume.SOUND);
            audioSource.clip = audioClipHide;
            audioSource.Play();
            if(withTimer)
                StartCoroutine(StartCounterToEnable());
        }

        private void ShowHedges(){
            this.animator.SetTrigger("Show");
            foreach(Hedge hedge in hedges)
                if(hedge != null)
                    hedge.Show();
            VolumeManager.InitLevelVolume(audioSource, VolumeManager.TypeVolume.SOUND);
            audioSource.clip = audioClipShow;
            audioSource.Play();
            if(withTimer)
            {
                foreach(CloudGameObject counter in countiersGUI)
                    if(counter != null)
                        counter.gameObject.SetActive(false);
            }
            active = false;
        }
    }
}
