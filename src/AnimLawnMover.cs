/*
 * Bobs the object in local Y, ignoring time scale: each 0.125-second tween calls animate again
 * when it ends, switching between the start height and 0.075 above it.
 */
using UnityEngine;

public class AnimLawnMover : MonoBehaviour {
	private FensaviaTween tween;
	private bool stop;
	private float defaultPos;
	private float time = 0.125f;
	private bool upPosition = true;
	
	void Awake () {
		tween = gameObject.AddComponent<FensaviaTween>();
		defaultPos = transform.localPosition.y;
	}
	
	void OnEnable () {
		animate();
	}
	
	/// <summary>
	/// stop is never cleared, so a later OnEnable does not restart the loop.
	/// </summary>
	public void manualStop() {
		stop = true;
	}

	public void animate()
	{
		float pos = upPosition ? defaultPos : defaultPos + 0.075f;
		upPosition = !upPosition;

		if(gameObject && !stop)
			tween.MoveTo(FensaviaTween.Hash ("y", pos, "time", time, "islocal", true, "ignoretimescale", true), animate);
	}
}
