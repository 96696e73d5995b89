/*
 * Keeps three inactive standard missiles, created in Awake, and launches them one by one from the
 * player's position. Each launch is 0.3 seconds of real time apart. The missiles are spread
 * slightly across the player's direction of travel.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class StandartMissileBattery : MonoBehaviour
{
    private StandartMissile[] missiles;
    private readonly byte NUM_MISSILES = 3;
    private readonly string wayMissiles = "Characters/Drone/Guns/StandartMissile";

    void Awake()
    {
        InitMissiles();
    }
    
    private void InitMissiles(){
        StandartMissile standartMissile = Resources.Load<StandartMissile>(wayMissiles);
        // The prefab is deactivated before copying, so the copies launch only when LaunchQueue
        // enables them.
        standartMissile.gameObject.SetActive(false);
        missiles = new StandartMissile[NUM_MISSILES];
        for(byte i = 0; i < NUM_MISSILES; i++){
            missiles[i] = Instantiate(standartMissile);
        }
    }

    public void Fire(){
        StartCoroutine(LaunchQueue());
    }

    private IEnumerator LaunchQueue(){
        WaitForSecondsRealtime wait = new WaitForSecondsRealtime(0.3f);
        float[] randX;
        float[] randZ;
        // Any X movement makes the spread run along Z, by 0, -0.2 and +0.2; otherwise it runs
        // along X. Each table has three entries, matching NUM_MISSILES.
        if(Mathf.Abs(GrassCutter.GetVectorMoving().x) > 0){
            randX = new float[3] {0f, 0f, 0f};
            randZ = new float[3] {0f, -0.2f, 0.2f};
        } else {
            randX = new float[3] {0f, -0.2f, 0.2f};
            randZ = new float[3] {0f, 0f, 0f};
        }
        int i = 0;
        foreach(StandartMissile missile in missiles){
            // The player's position is read again for each missile, so later missiles start from
            // where the player has since moved.
            Vector3 pos = GrassCutter.GetPosition();
            pos.x += randX[i];
            pos.z += randZ[i];
            // Each missile keeps its own height rather than the player's.
            pos.y = missile.transform.position.y;
            missile.transform.position = pos;
            i++;
            missile.gameObject.SetActive(true);
            wait.Reset();
            yield return wait;
        }
    }
}
