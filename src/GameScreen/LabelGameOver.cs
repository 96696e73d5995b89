/*
 * Fades a label in each time it is enabled. Two coroutines raise the alpha of its Text and Image
 * from 0 by 0.05 per frame until it reaches 1, which takes about 20 frames.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace GameScreen
{
	public class LabelGameOver : MonoBehaviour
	{
		private WaitForEndOfFrame waitForEndOfFrame;

		public void show()
		{
			gameObject.SetActive(true);
		}

		public void hide()
		{
			gameObject.SetActive(false);
		}

		private void OnEnable()
		{
			// Both fades restart from zero on every enable, and disabling the object stops them
			// mid-fade.
			waitForEndOfFrame = new WaitForEndOfFrame();
			StartCoroutine(setTextAlpha());
			StartCoroutine(setImageAlpha());
		}

		private IEnumerator setTextAlpha()
		{
			var label = gameObject.GetComponent<Text>();
			// Without a Text component this coroutine ends at once; the Image fade works the same
			// way.
			if(label != null)
			{
				label.color = new Color(label.color.r, label.color.g, label.color.b, 0);
				while(label.color.a < 1)
				{
					yield return waitForEndOfFrame;
					float alpha = label.color.a + 0.05f;
					label.color = new Color(label.color.r, label.color.g, label.color.b, alpha);
				}
			}
		}

		private IEnumerator setImageAlpha()
		{
			var img = gameObject.GetComponent<Image>();
			if(img != null)
			{
				img.color = new Color(img.color.r, img.color.g, img.color.b, 0);
				while(img.color.a < 1)
				{
					yield return waitForEndOfFrame;
					float alpha = img.color.a + 0.05f;
					img.color = new Color(img.color.r, img.color.g, img.color.b, alpha);
				}
			}
		}
	}
}
