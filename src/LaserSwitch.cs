/*
 * Acts as a floor switch that turns its laser guns off when the player, a rival or an object whose
 * name starts with "Box" touches it. After a countdown shown on the counter clouds, it turns them
 * back on. Start readies the visuals and the one-second wait, then registers the element as a
 * switch after 0.1 seconds. While the lasers are off, the switch's own collider is disabled, so it
 * cannot be triggered again until the countdown restores it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class LaserSwitch : IGameElement
{
    [SerializeField]
    private LaserGun[] lasers;
    [SerializeField]
    private GameObject enableGO;
    [SerializeField]
    private GameObject disableGO;
    [SerializeField]
    [Header("AUDIO")]
    private AudioSource audioSource;
    [SerializeField]
    private AudioClip audioClipEnable;
    [SerializeField]
    private AudioClip audioClipDisable;
    [SerializeField]
    private byte timeToEnable = 10;
    private bool enableState = true;
    private BoxCollider boxCollider;
    [SerializeField]
    private CloudGameObject[] countiersGUI;
    /// <summary>
    /// Created in Start and used by the countdown, so the countdown relies on Start having run.
    /// </summary>
    WaitForSeconds wait;

    void Start()
    {
        enableGO.SetActive(true);
        disableGO.SetActive(false);
        boxCollider = GetComponent<BoxCollider>();
        wait = new WaitForSeconds(1f);
        // Registration is delayed by 0.1 seconds, so it happens after other objects have started.
        Invoke("Initialize", 0.1f);
    }

    private void Initialize(){
        type = "Switch";
        init();
    }

    private void Enable(){
        enableState = true;
        foreach(LaserGun laser in lasers){
            laser.Enable();
        }
        foreach(CloudGameObject counter in countiersGUI){
            counter.Disable();
        }
        enableGO.SetActive(true);
        boxCollider.enabled = true;
        disableGO.SetActive(false);
        VolumeManager.InitLevelVolume(audioSource, VolumeManager.TypeVolume.SOUND);
        audioSource.clip = audioClipEnable;
        audioSource.Play();
    }

    private IEnumerator StartCounterToEnable(){
        byte sec = timeToEnable;
        foreach(CloudGameObject counter in countiersGUI)
            counter.ShowText(sec.ToString());
        // With timeToEnable 10 the clouds show 10, then 9 down to 0, once per second, before the
        // lasers return.
        while(sec-- > 0){
            yield return wait;
            foreach(CloudGameObject counter in countiersGUI)
                counter.ShowText(sec.ToString());
        }
        Enable();
    }

    private void Disable(){
        enableState = false;
        foreach(LaserGun laser in lasers){
            laser.Disable();
        }
        foreach(CloudGameObject counter in countiersGUI){
            counter.Enable();
        }
        enableGO.SetActive(false);
        // The collider stays off during the countdown, so repeated contacts cannot restart it.
        boxCollider.enabled = false;
        disableGO.SetActive(true);
        StartCoroutine(StartCounterToEnable());
        VolumeManager.InitLevelVolume(audioSource, VolumeManager.TypeVolume.SOUND);
        audioSource.clip = audioClipDisable;
        audioSource.Play();
    }

    private void OnTriggerEnter(Collider other) {
        if(enableState){
            if(other.tag.Equals("GrassCutter") || other.tag.Equals("Rival") || other.name.IndexOf("Box") == 0){
                Disable();
            }
        }
    }
}
