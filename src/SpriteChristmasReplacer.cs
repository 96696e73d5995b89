/*
 * On Awake, swaps the image's sprite for the assigned one when replaceOnLevel is set and
 * LevelManager.CurrentType is "Christmas".
 */
using UnityEngine;
using UnityEngine.UI;

public class SpriteChristmasReplacer : MonoBehaviour {
	[SerializeField] private Image image;
	[SerializeField] private Sprite sprite;
	[SerializeField] private bool replaceOnLevel = true;

	void Awake () {
		if (replaceOnLevel && LevelManager.CurrentType.Equals("Christmas")) {
			image.sprite = sprite;
		}
	}
}
