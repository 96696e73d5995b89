using UnityEngine;

public class Windmil : MonoBehaviour {
    public Rigidbody rbPropeller;
    public float angVelocity = 90f;

    /// <summary>
    /// Sets the spin once. With no ongoing torque, the rigidbody settings decide whether it keeps
    /// turning.
    /// </summary>
    void Awake() {
        initPropeller();
    }

    private void initPropeller() {
        // The spin about the windmill's own z axis is converted to world space before it is assigned.
        rbPropeller.angularVelocity = transform.TransformDirection(new Vector3(0, 0, angVelocity));
    }
}
