using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Utils.Delegates;

/// <summary>
/// An explosion that spreads from its centre when the object is enabled: the wave parts light up
/// nearest first, so a part stopped by a wall can silence the parts behind it. After lifeTime the
/// object hides and the complete listeners run.
/// </summary>
public class Shockwave : MonoBehaviour
{
	[SerializeField]
	private float stepTime = 0.05f;
	[SerializeField]
	private float lifeTime = 1f;

	private readonly List<Callback> completeListeners = new List<Callback>();

	public void AddListenerComplete(Callback listener)
	{
		completeListeners.Add(listener);
	}

	void OnEnable()
	{
		StartCoroutine(Spread());
	}

	private IEnumerator Spread()
	{
		List<ExplosionWavePart> parts = new List<ExplosionWavePart>(GetComponentsInChildren<ExplosionWavePart>(true));
		Vector3 centre = transform.position;
		parts.Sort((a, b) => Vector3.Distance(centre, a.transform.position).CompareTo(Vector3.Distance(centre, b.transform.position)));
		foreach (ExplosionWavePart part in parts)
		{
			part.gameObject.SetActive(false);
		}
		foreach (ExplosionWavePart part in parts)
		{
			part.gameObject.SetActive(true);
			yield return new WaitForSeconds(stepTime);
		}
		yield return new WaitForSeconds(lifeTime);
		gameObject.SetActive(false);
		foreach (Callback listener in completeListeners.ToArray())
		{
			listener();
		}
	}
}
