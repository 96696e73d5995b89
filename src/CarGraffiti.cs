/*
 * Keeps this object active only while GrassCutter.IsGraffiti returns true.
 */
using UnityEngine;

public class CarGraffiti : MonoBehaviour
{
    private void OnEnable()
    {
        gameObject.SetActive(GrassCutter.IsGraffiti());
    }
}
