/*
 * Makes a fish leap repeatedly from pointOut to pointIn along two straight tween legs through a
 * raised midpoint, with splash effects at both ends. Each cycle hides the fish, waits a random
 * delay, jumps, and then starts the next cycle.
 */
using System.Collections;
using UnityEngine;

public class Fish : MonoBehaviour {
    [Header("Points")]
    public Transform pointOut;
    public Transform pointIn;
    [Space(10)]
    [Header("Other settings")]
    public GameObject fishBody;
    private float angle;
    public ParticleDisabler spEffectOut;
    public ParticleDisabler spEffectIn;
    private FensaviaTween tween;
    [Space(10)]
    [Header("Time")]
    public float minDelay = 5;
    public float maxDelay = 20;
    public float velocity = 1;
    public float heightFlying = 1;

    private void Awake() {
        tween = fishBody.AddComponent<FensaviaTween>();
        spEffectOut.transform.position = pointOut.position;
        spEffectIn.transform.position = pointIn.position;
        // The yaw comes from the sign of x first, then z; with pointOut at x 5 and pointIn at x 0,
        // the angle is 0.
        var moveVector = Vector3.Normalize(pointOut.position - pointIn.position);
        if (moveVector.x > 0) angle = 0;
        else if (moveVector.x < 0) angle = 180;
        else if (moveVector.z < 0) angle = 90;
        else if (moveVector.z > 0) angle = 270;
        fishBody.transform.rotation = Quaternion.Euler(new Vector3(0, angle, 0));
    }

    private void Start() {
        pushJump();
    }

    private IEnumerator Jump() {

        fishBody.transform.position = pointOut.position;
        var delay = Random.Range(minDelay, maxDelay);
        yield return new WaitForSeconds(delay);
        // With the points 6 apart and velocity 2, the jump takes 3 s, which is 1.5 s per leg.
        var time = Vector3.Distance(pointOut.position, pointIn.position) / velocity;
        var halfTime = time / 2;

        var diffDist = pointIn.position - pointOut.position;
        var halfPos = pointOut.position + diffDist / 2;
        // The apex sits heightFlying above pointOut, not above the midpoint's own height.
        halfPos.y = pointOut.position.y + heightFlying;

        spEffectOut.enable();
        fishBody.SetActive(true);
        tween.MoveTo(FensaviaTween.Hash("time", halfTime, "x", halfPos.x, "y", halfPos.y, "z", halfPos.z));
        // One wait object serves both legs because they have the same length.
        var halfWait = new WaitForSeconds(halfTime);
        yield return halfWait;
        tween.MoveTo(FensaviaTween.Hash("time", halfTime, "x", pointIn.position.x, "y", pointIn.position.y, "z", 
            pointIn.position.z));
        yield return halfWait;
        completeJump();
    }

    private void completeJump() {
        spEffectIn.enable();
        pushJump();
    }

    private void pushJump() {
        fishBody.SetActive(false);
        StartCoroutine(Jump());
    }
}
