/*
 * Switches a laser emitter on or off, swapping the mesh material to match and activating or
 * deactivating its laser object.
 */
using UnityEngine;
using Utils;
public class LaserGun : MonoBehaviour
{
    [SerializeField]
    private Laser laser;
    [SerializeField]
    [Header("Materials")]
    private Material enableState;
    [SerializeField]
    private Material disableState;
    [SerializeField]
    private MeshRenderer meshRender;

    public void Enable(){
        meshRender.material = enableState;
        laser.gameObject.SetActive(true);
    }

    public void Disable(){
        meshRender.material = disableState;
        laser.gameObject.SetActive(false);
    }
}
