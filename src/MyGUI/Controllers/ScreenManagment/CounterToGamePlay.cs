using System.Collections;
using UnityEngine;
using UnityEngine.UI;

namespace MyGUI.Controllers.ScreenManagment
{
	/// <summary>
	/// Counts down in real time after the pause screen closes, then lets the game play on.
	/// </summary>
	public class CounterToGamePlay : MonoBehaviour
	{
		[SerializeField]
		private Text label;
		[SerializeField]
		private int seconds = 3;

		public void startCounter()
		{
			gameObject.SetActive(true);
			StopAllCoroutines();
			StartCoroutine(Count());
		}

		private IEnumerator Count()
		{
			WaitForSecondsRealtime wait = new WaitForSecondsRealtime(1f);
			for (int i = seconds; i > 0; i--)
			{
				label.text = i.ToString();
				wait.Reset();
				yield return wait;
			}
			gameObject.SetActive(false);
			PauseGame.Play();
		}
	}
}
