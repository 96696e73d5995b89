/*
 * Water cells shrink their BoxCollider to a 0.1 cube unless skipCorrectCollider is set, may
 * receive shadows, and run the base init only when initAsCell is set. All water shares one spray
 * effect, loaded from Resources and instantiated on first need; sprayEffect moves it to a point at
 * this water's height and activates it.
 */
using UnityEngine;

public class Water : IGameElement {

	private static GameObject SprayEx, Spray;
	
	[SerializeField]
	private bool failBox = true;
	
	[SerializeField]
	private bool skipCorrectCollider = false;
	
	public bool initAsCell = true;

	private static bool SHADOW_ENABLED = true;
	private static readonly Vector3 SIZE_COLLIDER = new Vector3 (0.1f, 0.1f, 0.1f);
	
	public bool failForBox {
		get {
			return failBox;
		}
	}

	void Awake () {
        createSpray ();
		if (SHADOW_ENABLED) {
			enableShadow ();
		}
		if (!skipCorrectCollider) {
			CorrectCollider ();
		}
		
	}

	void CorrectCollider() {
		BoxCollider box = GetComponent<BoxCollider> ();
		box.size = SIZE_COLLIDER; 
	}

	void enableShadow() {
		MeshRenderer meshRenderer = GetComponentInChildren<MeshRenderer> ();
		if (meshRenderer == null) {
			meshRenderer = GetComponent<MeshRenderer> ();
		}
		if (meshRenderer == null) {
			return;
		}
		meshRenderer.receiveShadows = true;
	}

	void createSpray() {
		if (Spray != null) {
			return;
		}
		if (SprayEx == null) { 
            SprayEx = (GameObject)Resources.Load ("SpecialEffects/SpEffectWater");
		}
		if (Spray == null) { 
			Spray = Instantiate(SprayEx);
			Spray.SetActive (false); 
		}
	}

	void Start () {
		type = "Water";
		if (initAsCell) {
			init ();
		}
	}

	public void sprayEffect(Vector3 pos) {
		// Called again because a destroyed shared instance compares equal to null in Unity, so it
		// is recreated here.
		createSpray ();
		pos.y = transform.position.y;
		Spray.transform.position = pos;
		Spray.SetActive (true);
	}
}
