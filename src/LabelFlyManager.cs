/*
 * A scene-wide entry point for floating labels. Awake stores this instance statically and creates
 * a pool, and the static ShowLabel forwards to it. If no manager has woken, ShowLabel logs an
 * error and shows nothing. Each label is a pooled copy of exampleLabelFly.
 */
using UnityEngine;

public class LabelFlyManager : MonoBehaviour {
	public static readonly Color COLOR_WHITE = new Color(1, 1, 1);
	public static readonly Color COLOR_YELLOW = new Color(1, 0.933f, 0.133f);
	public static readonly Color COLOR_RED = new Color(0.875f,0.325f,0.235f);

	private static LabelFlyManager root;
	private ObjectsPool pool;

	public LabelFly exampleLabelFly;

	void Awake() {
		// The last manager to wake replaces any earlier one.
		root = this;

		pool = new ObjectsPool();
	}

	public static void ShowLabel(string value, Vector3 position, Color colorLabel,
		int fontSize = 48, bool activateEnergyIcon = false) {
		if (root == null) { Debug.LogError("Add LabelFlyManager On Scene"); return; }

		root.showLabel(value, position, colorLabel, fontSize, activateEnergyIcon);
	}

	private void showLabel(string value, Vector3 position, Color colorLabel, int fontSize, bool activateEnergyIcon) {
		// Whatever y the caller passes, every label starts at height 1.5.
		position.y = 1.5f;

		LabelFly lb = pool.createObject<LabelFly>(exampleLabelFly);
		lb.init(colorLabel, fontSize);
		lb.show(value, position, activateEnergyIcon);

	}
}
