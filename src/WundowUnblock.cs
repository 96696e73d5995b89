/*
 * Writes the given name into labelName and opens the window with the callback, through the static
 * instance that Awake sets.
 */
using UnityEngine;
using UnityEngine.UI;
using Utils.Delegates;

/// <summary>
/// Announces what a prize unlocked.
/// </summary>
public class WundowUnblock : IWindwow
{
	private static WundowUnblock instance;

	[SerializeField]
	private Text labelName;

	void Awake()
	{
		instance = this;
	}

	public static void Show(string name, Callback callback)
	{
		instance.labelName.text = name;
		instance.open(callback);
	}
}
