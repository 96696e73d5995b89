/*
 * Runs a single train from a fixed start to a fixed end, keeping it hidden between trips, with a
 * horn and a camera shake part way along.
 */
using UnityEngine;
using Random = UnityEngine.Random;

public class Train : MonoBehaviour {
    private Vector3 from;
    private Vector3 where;
    private float velocity;
    private AudioSource audioSource;

    public AudioClip[] hornAudios;
    private FensaviaTween tween;

    private void Awake() {
        tween = gameObject.AddComponent<FensaviaTween>();
        audioSource = gameObject.AddComponent<AudioSource>();
        audioSource.playOnAwake = false;
        audioSource.loop = false;
        VolumeManager.InitLevelVolume(audioSource,VolumeManager.TypeVolume.SOUND);
    }

    public void init(Vector3 _from, Vector3 _where, float _velocity) {
        from = _from;
        where = _where;
        velocity = _velocity;
        // Parks the train at from and hides it until move is called.
        setStartPos();
        gameObject.SetActive(false);
    }

    public void move() {
        gameObject.SetActive(true);
        // setStartPos runs as the tween's callback and parks the train again.
        tween.MoveTo(FensaviaTween.Hash("speed", velocity, "x", where.x, "z", where.z), setStartPos);
        var allDistance = Vector3.Distance(from, where);
        var time = allDistance / velocity;
        // At 420 units and speed 42 the trip takes 10 s, so the horn sounds after 2.5 s.
        var delay = time / 4;
        Invoke(nameof(horn), delay);
    }

    private void setStartPos() {
        transform.position = from;
        gameObject.SetActive(false);
    }

    private void horn() {
        audioSource.clip = hornAudios[Random.Range(0, hornAudios.Length)];
        VolumeManager.InitLevelVolume(audioSource,VolumeManager.TypeVolume.SOUND);
        audioSource.Play();
        EventManager.DispatchEvent("cameraShakeHalf");
    }
}
