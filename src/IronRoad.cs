/*
 * Sends its train along the track after random waits between minDelay and maxDelay.
 */
using System.Collections;
using UnityEngine;
using Random = UnityEngine.Random;

public class IronRoad : MonoBehaviour {
    public Transform startPosition;
    public Transform finishPosition;

    public Train train;
    public float velocity = 42;
    public float minDelay = 15;
    public float maxDelay = 30;

    private void Awake() {
        train.init(startPosition.position, finishPosition.position, velocity);
    }

    private void Start() {
        push();
    }

    private void push() {
        StartCoroutine(movingCars());
    }

    private IEnumerator movingCars() {
        while (gameObject != null) {
            yield return new WaitForSeconds(Random.Range(minDelay, maxDelay));
            // The loop ends for good once play has stopped at a check, and Start is the only place
            // that starts it.
            if (Game.PlayState == false)
                break;
            train.move();
        }
    }
}
