using System.Collections;
using UnityEngine;
using Utils;
using Random = UnityEngine.Random;

public class Bird : MonoBehaviour {
    public Animator animator;
    private FensaviaTween tween;
    private bool blockStandartAnim;

    private readonly float[] angles = {0, 90, 180, 270};

    private void Awake() {
        tween = gameObject.AddComponent<FensaviaTween>();
    }

    private void Start() {
        StartCoroutine(animate());
    }

    private IEnumerator animate() {
        while (!blockStandartAnim) {
            yield return new WaitForSeconds(Random.Range(0.5f, 1.5f));
            if (blockStandartAnim) break;
            #if UNITY_EDITOR
            Debug.Log("bird animate");
            #endif
            var angle = angles[Random.Range(0, angles.Length)];
            transform.eulerAngles = new Vector3(0, angle, 0);
        }
    }

    public void playFlying() {
        blockStandartAnim = true;
        animator.SetTrigger("fly");

        Vector3 movementVector;
        var x = transform.position.x;
        var z = transform.position.z;
        if (Random.value > 0.5f) {
            x = Random.Range(x - 10, x + 10);
            z = Random.value > 0.5f ? z + 20 : z - 20;
        } else {
            z = Random.Range(z - 10, z + 10);
            x = Random.value > 0.5f ? x + 20 : x - 20;
        }
        movementVector = new Vector3(x, 4, z);

        transform.LookAt(movementVector);
        var posRotX = transform.eulerAngles.y - 90;
        transform.rotation = Quaternion.Euler(new Vector3(0, posRotX, 0));
        tween.MoveTo(FensaviaTween.Hash("x", movementVector.x, "y", movementVector.y, "z", movementVector.z, "time", 2f),
            destroy);
    }

    private Vector3 moveCoordInits(float maxX, float z1, float z2) {
        var z = Random.value > 0.5f ? z1 : z2;
        var x = Random.Range(0, maxX);
        return new Vector3(x, 4, z);
    }

    private void destroy() {
        gameObject.SetActive(false);
    }

    private void OnTriggerEnter(Collider other) {
        switch (other.tag) {
            case "GrassCutter":
            case "Explosion":
            case "BulletDroneGun":
                playFlying();
                AchievementsGame.AchievementsManager.RegisterAction("SCARED_BIRDS");
                break;
        }
    }
}
