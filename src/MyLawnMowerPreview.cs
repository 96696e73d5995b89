/*
 * Shows a static copy of the selected character. It loads the prefab named by CharactersData from
 * Resources/Characters and strips its movement, fuel, cutting, physics and audio components. The
 * copy is placed at this object's position and rotation. It rebuilds on Awake and on each
 * "DISPATCH_SELECT_LAWN_MOWER" event.
 */
using GrassCutters.Controllers;
using UnityEngine;
using UnityEngine.UI;

public class MyLawnMowerPreview : MonoBehaviour {
  private GameObject lawnMower;
	void Awake() {
		EventManager.AddEventListener("DISPATCH_SELECT_LAWN_MOWER", UpdateState);

		UpdateState();
  }

  private void UpdateState() {
    // The previous copy is destroyed first, so only one preview exists at a time.
    if (lawnMower != null) { Destroy(lawnMower); }
		string nameCurrentCharacter = Data.CharactersData.GetNameCurrentCharacter();
		GameObject mower = Resources.Load<GameObject>("Characters/" + nameCurrentCharacter);
		// A prefab with the current character's name must exist under Resources/Characters.
		lawnMower = Instantiate(mower);
		Destroy(lawnMower.GetComponent<MoveControllerGrCut>());
		Destroy(lawnMower.GetComponent<FuelController>());
		Destroy(lawnMower.GetComponent<GrassCutter>());

		try {
			Destroy(lawnMower.GetComponent<GrassCutterAddiotionalSettings>());
		} catch (System.Exception) {}// Not important.

		Destroy(lawnMower.GetComponent<BoxCollider>());
		Destroy(lawnMower.GetComponent<Rigidbody>());
		Destroy(lawnMower.GetComponent<AudioController>());
		Destroy(lawnMower.GetComponent<AudioSource>());

		TrailRenderer trailRenderer = lawnMower.GetComponentInChildren<TrailRenderer>();
		if (trailRenderer != null) {
			Destroy(trailRenderer);
		}

		lawnMower.transform.position = transform.position;
		lawnMower.transform.rotation = transform.rotation;
		// This object only marks the spot. The copy is a separate root object, so it stays
		// visible, and the listener remains until OnDestroy.
		gameObject.SetActive(false);
  }

	void OnDestroy() {
		EventManager.RemoveEventListener("DISPATCH_SELECT_LAWN_MOWER", UpdateState);
	}
}
