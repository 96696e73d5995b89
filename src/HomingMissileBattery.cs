/*
 * Creates a small stock of inactive homing missiles from a resource path, then launches them one
 * after another from the battery's position. InitMissiles must run before Fire, because Fire walks
 * the array it fills.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class HomingMissileBattery : MonoBehaviour
{
    public const string MISSILES = "Characters/Drone/Guns/HomingMissile";
    public const string FIREWORKS = "Characters/Drone/Guns/HomingMissileFirework";
    private HomingMissile[] missiles;
    
    public void InitMissiles(string wayMissiles){
        // The firework variant gets five missiles; any other path gets three.
        byte numRockets = wayMissiles.Equals(FIREWORKS) ? (byte) 5 : (byte) 3;
        HomingMissile homingMissile = Resources.Load<HomingMissile>(wayMissiles);
        // The loaded prefab is deactivated first, so every copy starts inactive and launches only
        // when Fire enables it.
        homingMissile.gameObject.SetActive(false);
        missiles = new HomingMissile[numRockets];
        for(byte i = 0; i < numRockets; i++){
            missiles[i] = Instantiate(homingMissile);
        }
    }

    public void Fire(){
        StartCoroutine(LaunchQueue());
    }

    private IEnumerator LaunchQueue(){
        WaitForSecondsRealtime wait = new WaitForSecondsRealtime(0.3f);
        foreach(HomingMissile missile in missiles){
            missile.transform.position = this.transform.position;
            missile.gameObject.SetActive(true);
            // Reset lets one wait object be reused, giving 0.3 seconds of real time between
            // launches.
            wait.Reset();
            yield return wait;
        }
    }
}
