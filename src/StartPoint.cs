/*
 * Exposes the position of the last StartPoint to run Awake through a static call, and logs an
 * error when none has.
 */
using UnityEngine;

public class StartPoint : MonoBehaviour {
    private static StartPoint root;

    private void Awake () {
        root = this;
    }

    public static Vector3 GetPosition () {
        if (root == null) {
            Debug.LogError ("Add Gameobject StartPoint on scene");
        }
        return root.transform.position;
    }
}
