using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Utils.Delegates;

/// <summary>
/// A message box. ShowMessages shows its messages one after another, the next when one closes.
/// </summary>
public class WindowMessage : IWindwow
{
	private static WindowMessage instance;

	[SerializeField]
	private Text label;

	private readonly Queue<string> queue = new Queue<string>();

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
		instance.queue.Clear();
		foreach (string message in messages)
		{
			instance.queue.Enqueue(message);
		}
		instance.ShowNext();
	}

	private void ShowNext()
	{
		if (queue.Count > 0)
		{
			ShowMessage(queue.Dequeue(), ShowNext);
		}
	}
}
