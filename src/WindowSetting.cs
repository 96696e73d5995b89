using Controls;
using UnityEngine;

/// <summary>
/// The settings; back, or the close command, hides them and brings back the menu that opened them.
/// </summary>
public class WindowSetting : IWindwow
{
	[SerializeField]
	private IWindwow menu;

	void Awake()
	{
		ignoreCloseListener = true;
	}

	void OnEnable()
	{
		ControlManager.AddListener(ControlManager.CommandType.close, back);
	}

	void OnDisable()
	{
		ControlManager.RemoveListener(ControlManager.CommandType.close, back);
	}

	public void back()
	{
		close();
		menu.open();
	}
}
