/*
 * Makes periodic gusts of wind that push grass cutters. Once "startGame" fires, the loop triggers
 * the "Blowing" animation and sound, waits for the gusty part of the clip, and turns on the
 * collider so cutters that enter get the wind force. It then waits for the rest of the clip, turns
 * the collider off, removes the force from every cutter it pushed, and pauses for
 * delayBetweenBlowing. Only the first gust also waits delayToStartAnimation. A cutter leaving the
 * wind loses the force and is snapped to whole x and z values.
 */
using System.Collections;
using System.Collections.Generic;
using GrassCutters.Controllers;
using UnityEngine;

public class Wind : MonoBehaviour
{
    [SerializeField]
    private Animator animatorWind;
    [SerializeField]
    private BoxCollider colliderWind;
    [SerializeField]
    private float delayToStartAnimation;
    [SerializeField]
    private float delayOnAnimation = 1.4f;
    [SerializeField]
    private Vector3 force = new Vector3(0, 0, -2);

    [SerializeField]
    private AudioSource audioEffect;

    [SerializeField]
    private float delayBetweenBlowing = 1f;

    private bool started;

    private WaitForSeconds waitFull;
    private WaitForSeconds waitAnim;
    private WaitForSeconds waitDifClipAnim;
    private WaitForSeconds waitBetweenBlowing;

    private bool firstAnimation = true;

    private List<MoveControllerGrCut> grassCutters = new List<MoveControllerGrCut>();

    private void Awake()
    {
        colliderWind.enabled = false;
        EventManager.AddEventListener("startGame", ActivateWind);

        // Example: delayOnAnimation 1.4 and delayToStartAnimation 0.6 mean the first gust's
        // collider turns on after 2.0 s.
        waitFull = new WaitForSeconds(delayOnAnimation + delayToStartAnimation);
        waitAnim = new WaitForSeconds(delayOnAnimation);
        // The rest of the first clip in the controller, e.g. a 3 s clip leaves the collider on for
        // 1.6 s.
        waitDifClipAnim = new WaitForSeconds(
            (animatorWind.runtimeAnimatorController.animationClips[0].length - delayOnAnimation));
        waitBetweenBlowing = new WaitForSeconds(delayBetweenBlowing);
    }
    
    private void OnEnable()
    {
        // Re-enabling after the game has started restarts the loop; the first-gust delay does not
        // apply again.
        if (started)
        {
            ActivateWind();
        }
    }

    private void OnDisable()
    {
        DisableColliders();
    }

    private void ActivateWind()
    {
        started = true;
        StopAllCoroutines();
        StartCoroutine(Blowing());
    }

    private void OnDestroy()
    {
        EventManager.RemoveEventListener("startGame", ActivateWind);
    }

    private IEnumerator Blowing()
    {
        // The loop ends once play stops and starts again only on "startGame" or on re-enable.
        while (gameObject != null && Game.PlayState && Game.Started)
        {
            
            animatorWind.SetTrigger("Blowing");

            audioEffect.Play();

            if (firstAnimation)
            {
                firstAnimation = false;
                yield return waitFull;
            }
            else
            {
                yield return waitAnim;
            }

            colliderWind.enabled = true;
            VolumeManager.InitLevelVolume(audioEffect, VolumeManager.TypeVolume.SOUND);
            yield return waitDifClipAnim;


            DisableColliders();

            yield return waitBetweenBlowing;
        }
    }

    private void DisableColliders()
    {
        colliderWind.enabled = false;
        // Each cutter still inside when the gust ends or the object is disabled loses the wind
        // force.
        foreach (MoveControllerGrCut mg in grassCutters)
        {
            mg.SetWindForce(Vector3.zero);
        }

        grassCutters.Clear();
    }

    void OnTriggerEnter(Collider other)
    {
        switch (other.tag)
        {
            case "GrassCutter":

                MoveControllerGrCut mg = other.GetComponent<MoveControllerGrCut>();
                mg.SetWindForce(force);
                // Entries are added without checking for duplicates.
                grassCutters.Add(mg);

                break;
        }
    }

    private void OnTriggerExit(Collider other)
    {
        switch (other.tag)
        {
            case "GrassCutter":
                MoveControllerGrCut mg = other.GetComponent<MoveControllerGrCut>();
                mg.SetWindForce(Vector3.zero);
                if (grassCutters.Contains(mg))
                {
                    grassCutters.Remove(mg);
                }

                // Example: (3.4, y, -2.6) becomes (3, y, -3); Mathf.Round sends halves to the even
                // number, so 2.5 becomes 2.
                CorrectPos(other.transform);
                break;
        }
    }

    private void CorrectPos(Transform transform)
    {
        transform.position = new Vector3(
            Mathf.Round(transform.position.x),
            transform.position.y,
            Mathf.Round(transform.position.z));
    }
}
