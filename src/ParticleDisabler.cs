using System.Collections;
using UnityEngine;

/// <summary>
/// A one-off effect: enable shows it and plays its particles, and it hides itself again after
/// lifeTime seconds.
/// </summary>
public class ParticleDisabler : MonoBehaviour
{
	[SerializeField]
	private float lifeTime = 1f;

	public void enable()
	{
		gameObject.SetActive(true);
		foreach (ParticleSystem particles in GetComponentsInChildren<ParticleSystem>())
		{
			particles.Play();
		}
		StopAllCoroutines();
		StartCoroutine(Disable());
	}

	private IEnumerator Disable()
	{
		yield return new WaitForSeconds(lifeTime);
		gameObject.SetActive(false);
	}
}
