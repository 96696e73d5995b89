/*
 * Teleports what enters its trigger to exitPortal and plays a sound. A GrassCutter lands on the
 * exit's exact position. An object whose name starts with "Box" keeps its height, takes the exit's
 * x and z, and is notified through MoveBoxAfterPortal. Anything else is ignored.
 */
using GameControllers;
using UnityEngine;

public class Portal : MonoBehaviour
{
    [SerializeField]
    Transform exitPortal;
    AudioSource audioSource;

    private void Awake()
    {
        audioSource = gameObject.AddComponent<AudioSource>();
        audioSource.clip = Resources.Load<AudioClip>("Audio/AroundWorld/SpecialEffects/TELEPORT");
    }

    private void OnTriggerEnter(Collider other)
    {
        switch (other.tag)
        {
            case "GrassCutter":
                other.transform.position = exitPortal.position;
                PlaySound();
                break;
            default:
                if (other.name.IndexOf("Box") == 0)
                {
                    other.transform.position = new Vector3(exitPortal.position.x, other.transform.position.y, exitPortal.position.z);
                    other.GetComponent<Box>().MoveBoxAfterPortal();
                    PlaySound();
                }
                break;
        }
    }

    private void PlaySound()
    {
        // Volume is applied again on every play, so volume changes made during the level take
        // effect.
        VolumeManager.InitLevelVolume(audioSource, VolumeManager.TypeVolume.SOUND);
        audioSource.Play();
    }
}
