/*
 * Scatters a set of lightning strikes over a square grid centred on the player when activated.
 * Awake hides the field and every lightning, so Activate must be called before anything shows.
 * Activate splits a 6 by 6 unit square into as many columns and rows as there are lightnings. It
 * gives each lightning a random unused column and a random unused row, so no two strikes share an
 * X or a Z offset. The field then removes itself after ten seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ElectricityField : MonoBehaviour
{
    [SerializeField]
    private LightningAirAttack[] lightnings;

    void Awake(){
        foreach(LightningAirAttack lightning in lightnings)
            lightning.gameObject.SetActive(false);
        this.gameObject.SetActive(false);
    }


    public void Activate(){
        this.gameObject.SetActive(true);
        List<float> rangeX = new List<float>();
        List<float> rangeZ = new List<float>();
        float ratioX = 6;
        float ratioZ = 6;
        // Cell width along each axis: with 3 lightnings x = 6 / 3 = 2.
        float x = ratioX/lightnings.Length;
        float z = ratioZ/lightnings.Length;
        // First cell centre: -6 / 2 + 2 / 2 = -2, so three lightnings get offsets -2, 0 and 2.
        float minX = -ratioX/2 + x/2;
        float minZ = -ratioZ/2 + z/2;
        for(byte i = 0; i < lightnings.Length; i++){
            rangeX.Add(minX);
            rangeZ.Add(minZ);
            minX += x;
            minZ += z;
        }

        int randX;
        int randZ;
        Vector3 startPositionField = GrassCutter.GetPosition();

        for(byte i = 0; i < lightnings.Length; i++){
            // Picks from the slots still left; the RemoveAt calls below shrink both lists, so each
            // offset is used exactly once.
            randX = Random.Range(0, rangeX.Count);
            randZ = Random.Range(0, rangeZ.Count);
            lightnings[i].SetStartPosition(startPositionField);
            lightnings[i].SetStartParent(GrassCutter.GetTransformGC());
            // The end point keeps the lightning's own height and moves only on X and Z from the
            // player's position.
            lightnings[i].SetEndPosition(new Vector3(startPositionField.x + rangeX[randX], this.lightnings[i].transform.position.y, startPositionField.z + rangeZ[randZ]));
            lightnings[i].StartLighing();
            lightnings[i].ResetPositionShockWave();
            lightnings[i].gameObject.SetActive(true);
            lightnings[i].ActivateExplosion();
            rangeX.RemoveAt(randX);
            rangeZ.RemoveAt(randZ);
        }
        StartCoroutine(DestroyAfterUse());
    }

    IEnumerator DestroyAfterUse(){
        // Real time is used, so the ten seconds still pass if the game's time scale is changed.
        yield return new WaitForSecondsRealtime(10f);
        Destroy(this.gameObject);
    }


}
