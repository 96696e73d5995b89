/*
 * A pooled floating label. show sets the text, position and energy icon, then tweens the object up
 * HEIGHT_FLY units at VELOCITY_FLY. When the tween ends, it returns itself through its
 * ObjectAddedInPool. LabelFlyManager calls init before each show.
 */
using UnityEngine;

public class LabelFly : MonoBehaviour {
	private const float HEIGHT_FLY = 3f;
	private const float VELOCITY_FLY = 3f;

	private TextMesh textMesh;
	private ObjectAddedInPool pool;

	[SerializeField] private GameObject iconEnergy;
	private FensaviaTween tween;

	void Awake() {
		textMesh = GetComponent<TextMesh>();
		// The tween is added once and reused by every show of this pooled object.
		tween = gameObject.AddComponent<FensaviaTween>();
	}

	void Start() {
		// The pool component is read in Start, so hide depends on Start having run before a tween
		// finishes.
		pool = GetComponent<ObjectAddedInPool>();
	}

	public void init(Color color, int fontSize) {
		textMesh.color = color;
		textMesh.fontSize = fontSize;
	}

	public void show(string value, Vector3 position, bool activateEnergyIcon) {
		iconEnergy.SetActive(activateEnergyIcon);

		textMesh.text = value;
		transform.position = position;
		gameObject.SetActive(true);

		// Starting at y 1.5, the label rises to 4.5.
		float finishY = position.y + HEIGHT_FLY;
		tween.MoveTo(FensaviaTween.Hash("y", finishY, "velocity", VELOCITY_FLY), hide);
	}

	private void hide() {
		pool.destroy();
	}
}
