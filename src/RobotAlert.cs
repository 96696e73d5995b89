/*
 * Switches a robot between its normal and alert looks as cutters and rivals pass through its
 * trigger. Each enter sets the alert look and records the collider. Each enter or exit starts a
 * one-second real-time check that restores the normal look and, if any recorded collider is still
 * inside, shows the explosion wave and registers the ROBOT_SECURITY achievement.
 */
using System.Collections;
using System.Collections.Generic;
using AchievementsGame;
using UnityEngine;
using Controls;

public class RobotAlert : MonoBehaviour
{
    [SerializeField]
    private MeshRenderer render;

    [SerializeField]
    private Material normalMaterial;

    [SerializeField]
    private Material alertMaterial;

    [SerializeField]
    private GameObject audioAlert;

    [SerializeField]
    private GameObject explosionWave;
    
    [SerializeField]
    private GameObject normalHeadLights;
    
    [SerializeField] 
    private GameObject dangerHeadLights;
    
    private WaitForSecondsRealtime waitSec;
    
    private readonly List<Collider> collideObjs = new List<Collider>();

    void Awake()
    {
        waitSec = new WaitForSecondsRealtime(1);
    }

    void OnTriggerEnter(Collider other){
        switch (other.tag) {
            case "GrassCutter" :
            case "Rival":
                Alert();
                collideObjs.Add(other);
                StartCoroutine(DisableAlert());
                break;
        }
    }

    void OnTriggerExit(Collider other) {
        switch (other.tag) {
            case "GrassCutter":
            case "Rival":
                collideObjs.Remove(other);
                StartCoroutine(DisableAlert());
                break;
        }
    }

    void Alert() {
        audioAlert.SetActive(true);
        render.material = alertMaterial;
        dangerHeadLights.SetActive(true);
        normalHeadLights.SetActive(false);
    }

    IEnumerator DisableAlert() {
        waitSec.Reset();
        yield return waitSec;
        NoAlert();
        // A cutter that enters and stays past one second triggers the wave; one that leaves within
        // that second has been removed by OnTriggerExit and only sees the alert end.
        if (collideObjs.Count > 0) {
            explosionWave.SetActive(true);
            AchievementsManager.RegisterAction("ROBOT_SECURITY");
        }
    }

    void NoAlert() {
        audioAlert.SetActive(false);
        render.material = normalMaterial;
        dangerHeadLights.SetActive(false);
        normalHeadLights.SetActive(true);
    }
}
