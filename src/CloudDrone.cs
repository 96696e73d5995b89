/*
 * A popup that appears half a second after Show, plays one randomly chosen clip from its list and
 * hides itself two seconds later. While visible it tilts around z according to its parent's world
 * z position.
 */
using UnityEngine;

public class CloudDrone : MonoBehaviour
{
    Transform parent;
    RectTransform rectTransform;

    [SerializeField]
    private AudioClip[] audios;
    [SerializeField]
    private AudioSource audioSource;

    void OnEnable()
    {
        parent = transform.parent;
        rectTransform = GetComponent<RectTransform>();
    }

    public void Show()
    {
        Invoke("ShowNow", 0.5f);
    }

    private void ShowNow()
    {
        gameObject.SetActive(true);
        audioSource.playOnAwake = false;
        audioSource.loop = false;
        audioSource.clip = audios[Random.Range(0, audios.Length)];
        VolumeManager.InitLevelVolume(audioSource, VolumeManager.TypeVolume.SOUND);
        audioSource.Play();
        Invoke("Hide", 2f);
    }

    private void Hide()
    {
        gameObject.SetActive(false);
    }

    void LateUpdate()
    {
        if (!gameObject.activeSelf)
        {
            return;
        }
        // Maps parent z to a tilt: z 5 gives 0 degrees, z -5 gives 30 and z 15 gives -30.
        float rot = (parent.position.z - 5f) / -10f * 30f;
        rectTransform.rotation = Quaternion.Euler(new Vector3(0, 90, rot));
    }
}
