/*
 * Plays random idle animations on a dog and offers one sound method per clip. Every 1 to 10 s the
 * action loop fires "happy" or "woof", unless an "in" has paused it; "out" re-enables idling 2 s
 * later.
 */
using System.Collections;
using UnityEngine;
using Random = UnityEngine.Random;

public class Dog : MonoBehaviour {
    private AudioSource audioSource;
    public AudioClip soundHappy;
    public AudioClip soundWoof;
    public AudioClip soundIn;
    public AudioClip soundOut;
    private const float MIN_TIME_TO_ACTION = 1f;
    private const float MAX_TIME_TO_ACTION = 10f;
    private Animator animator;
    private bool activeAction = true;

    private string[] animActions = {
        "happy",
        "woof"
    };

    private void Awake() {
        audioSource = gameObject.AddComponent<AudioSource>();
        VolumeManager.InitLevelVolume(audioSource,VolumeManager.TypeVolume.SOUND);
        animator = gameObject.GetComponent<Animator>();
        animator.StopPlayback();
    }

    private void Start() {
        StartCoroutine(action());
    }


    public void playIn() {
        // Cancels any pending reactivation so that an earlier playOut cannot end this pause.
        CancelInvoke("activateAction");
        activeAction = false;
        animator.SetTrigger("in");
    }

    public void playOut() {
        CancelInvoke("activateAction");
        // Replacing an earlier pending call keeps only the latest 2 s timer.
        Invoke("activateAction", 2f);
        animator.SetTrigger("out");
    }

    private void activateAction() {
        activeAction = true;
    }

    private IEnumerator action() {
        while (gameObject != null) {
            yield return new WaitForSeconds(Random.Range(MIN_TIME_TO_ACTION, MAX_TIME_TO_ACTION));
            // A paused round still waits the full delay before it checks again.
            if (!activeAction) continue;
            // Each trigger is chosen uniformly from the two names.
            var animName = animActions[Random.Range(0, animActions.Length)];
            animator.SetTrigger(animName);
        }
    }

    public void voiceHappy() {
        playSound(soundHappy);
    }

    public void voiceWoof() {
        playSound(soundWoof);
    }

    public void voiceIn() {
        playSound(soundIn);
    }

    public void voiceOut() {
        playSound(soundOut);
    }

    private void playSound(AudioClip sound) {
        audioSource.clip = sound;
        // The volume is reapplied before every clip.
        VolumeManager.InitLevelVolume(audioSource,VolumeManager.TypeVolume.SOUND);
        audioSource.Play();
    }
}
