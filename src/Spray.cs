/*
 * On Start, spins the spray's Rigidbody about Y at angularVelocity; cut hides the spray and shows
 * the fountain.
 */
using UnityEngine;

public class Spray : IGameElement {
	public GameObject spray;
	public GameObject fountain;
	
	public float angularVelocity = 10;

	void Start () {
		type = "Spray";
		init ();
		Rigidbody spin = spray.GetComponent<Rigidbody> ();
		if (spin != null) {
			spin.angularVelocity = new Vector3 (0, angularVelocity, 0);
		}
	}

	public void cut() {
		spray.SetActive (false);
		fountain.SetActive (true);
	}
}
