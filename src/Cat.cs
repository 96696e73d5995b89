/*
 * Lets a walking cat flee when a grass cutter or explosion touches it: it meows, records a scare
 * action and follows its own route before hiding itself.
 */
using System.Collections;
using UnityEngine;
using Utils;

public class Cat : AnimalWalking {
    [Space(10)]
    [Header("Cat Settings")]
    public Transform[] pointsWay;
    public AudioClip meow;
    public float velocityGoWay = 4;

    private void OnTriggerEnter(Collider other) {
        // The going flag makes the cat react only once.
        if (!going) {
            if (other.tag == "GrassCutter" || other.tag.Equals("Explosion")) {
                StartCoroutine(goTo());
                audioSource.clip = meow;
                VolumeManager.InitLevelVolume(audioSource, VolumeManager.TypeVolume.SOUND);
                audioSource.Play();
                AchievementsGame.AchievementsManager.RegisterAction("SCARED_CATS");
            }
        }
    }

    private IEnumerator goTo() {
        // Setting going stops the base walking and voice loop, and the animator's half-time is
        // halved once for the escape.
        going = true;
        animalAnimator.timeHalfAnimation /= 2;

        for (int i = 0; i < pointsWay.Length && gameObject.activeSelf; i++) {
            if (gameObject == null) {
                yield break;
            }

            var time = goingUtil.Move(transform, pointsWay[i].position, velocityGoWay, false);
            yield return new WaitForSeconds(time);
        }

        if (gameObject) {
            gameObject.SetActive(false);
        }
    }
}
