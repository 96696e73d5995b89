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
        // The z axis value is converted with InverseTransformDirection before it is assigned.
        rbPropeller.angularVelocity = transform.InverseTransformDirection(new Vector3(0, 0, angVelocity));
    }
}
