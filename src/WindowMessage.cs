/*
 * Shows text in one label through the static instance that Awake sets. ShowMessages joins its
 * lines with newlines, and each call replaces the text shown before.
 */
using UnityEngine;
using UnityEngine.UI;
using Utils.Delegates;

/// <summary>
/// A message box; several messages are shown together, one a line.
/// </summary>
public class WindowMessage : IWindwow
{
	private static WindowMessage instance;

	[SerializeField]
	private Text label;

	void Awake()
	{
		instance = this;
	}

	public static bool Opened
	{
		get { return instance != null && instance.gameObject.activeSelf; }
	}

	public static void ShowMessage(string message)
	{
		ShowMessage(message, null);
	}

	public static void ShowMessage(string message, Callback callback)
	{
		instance.label.text = message;
		instance.open(callback);
	}

	public static void ShowMessages(string[] messages)
	{
		// An empty array gives an empty label.
		ShowMessage(string.Join("\n", messages));
	}
}
