/*
 * Thin wrapper that sets the text of a UI Text component.
 */
using UnityEngine;
using UnityEngine.UI;

public class Label : MonoBehaviour
{
	public Text textUI;

	public void set(string text)
	{
		textUI.text = text;
	}
}
