/*
 * Drives a pooled car from a start point to a target with a speed-based tween, slowing to match a
 * slower car it touches and sometimes sounding a horn halfway. When the tween finishes, the car
 * restarts if it stopped more than 0.5 units short; otherwise it returns to its start and hands
 * itself back to the pool.
 */
using UnityEngine;
using Utils;
using Random = UnityEngine.Random;

public class Car : MonoBehaviour {
    public AudioClip[] klaxons;
    private AudioSource audioSource;
    private FensaviaTween tween;
    private float velocity;
    private Vector3 from;
    private Vector3 where;
    private readonly int chanceHornPercent = 10;

    private void Awake() {
        tween = gameObject.AddComponent<FensaviaTween>();
        audioSource = gameObject.AddComponent<AudioSource>();
        audioSource.playOnAwake = false;
        audioSource.loop = false;
        VolumeManager.InitLevelVolume(audioSource,VolumeManager.TypeVolume.SOUND);
    }

    public void setStartPos(Vector3 from, float velocity, float vector = 0f) {
        // Keeps the car's own height; vector is the yaw in degrees.
        from.y = transform.position.y;
        this.from = from;
        transform.position = from;
        this.velocity = velocity;
        transform.rotation = Quaternion.Euler(new Vector3(0, vector, 0));
    }

    public void move(Vector3 where) {
        this.where = where;
        tween.MoveTo(FensaviaTween.Hash("speed", velocity, "x", where.x, "z", where.z), destroyCar);
        // Random.Range with ints excludes 100, so rolls 0 through 10 pass, which is an 11 in 100
        // chance.
        if (chanceHornPercent >= Random.Range(0, 100)) {
            var allDistance = Vector3.Distance(from, where);
            var time = allDistance / velocity;
            // For 40 units at speed 10 the trip takes 4 s and the horn is set for 2 s, measured
            // from the start point even when move is run again.
            var delay = time / 2;
            Invoke(nameof(horn), delay);
        }
    }

    private void OnTriggerEnter(Collider other) {
        switch (other.tag) {
            case "Car":
                var otherCar = other.GetComponent<Car>();
                // Only the faster car adapts, so two cars at equal speed both keep going.
                if (otherCar.velocity < velocity) {
                    changeVelocity(otherCar.velocity);
                }
                break;
        }
    }

    private void changeVelocity(float velocity) {
        tween.Stop();
        this.velocity = velocity;
        move(where);
    }

    private void horn() {
        if (klaxons.Length == 0) return;
        audioSource.clip = klaxons[Random.Range(0, klaxons.Length)];
        VolumeManager.InitLevelVolume(audioSource,VolumeManager.TypeVolume.SOUND);
        audioSource.Play();
    }

    private void destroyCar() {
        var distance = Mathem.GetDistance(transform.position, where);
        if (distance > 0.5f) {
            changeVelocity(velocity);
        }
        else {
            tween.Stop();
            transform.position = from;
            GetComponent<ObjectAddedInPool>().destroy();
        }
    }
}
