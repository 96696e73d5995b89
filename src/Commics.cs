using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Utils.Delegates;

/// <summary>
/// A comic strip: when enabled it shows its pages one after another, then calls its complete
/// listeners.
/// </summary>
public class Commics : MonoBehaviour
{
	[SerializeField]
	private GameObject[] pages;
	[SerializeField]
	private float timePage = 3f;

	private readonly List<Callback> completeListeners = new List<Callback>();

	public void addEventComplete(Callback listener)
	{
		completeListeners.Add(listener);
	}

	void OnEnable()
	{
		StartCoroutine(ShowPages());
	}

	private IEnumerator ShowPages()
	{
		foreach (GameObject page in pages)
		{
			page.SetActive(false);
		}
		WaitForSecondsRealtime wait = new WaitForSecondsRealtime(timePage);
		foreach (GameObject page in pages)
		{
			page.SetActive(true);
			wait.Reset();
			yield return wait;
		}
		foreach (Callback listener in completeListeners.ToArray())
		{
			listener();
		}
	}
}
