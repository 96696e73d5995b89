/*
 * Gift screen that, on each enable, shows the gift buttons, hides the sum and the back button, and
 * listens for the close command until it is disabled.
 */
using Controls;
using UnityEngine;
using UnityEngine.UI;

public class OldScreenGetGift : MonoBehaviour 
{
	public GameObject buttonsGetGift;
	public GameObject sumGiftScreen;
	public GameObject buttonBack;

	public Text labelGfit;

	public LevelClearGUI levelClearGUI;
	public OutOfEnergyGUI outOfEnergyGUI;
	public LevelFiledGUI levelFiledGUI;

	private static bool _Opened = false;
	public static bool Opened
	{
		get{return _Opened;}
	}

	private void OnEnable()
	{
		buttonsGetGift.SetActive(true);
		sumGiftScreen.SetActive(false);
		buttonBack.SetActive(false);

		ControlManager.AddListener(ControlManager.CommandType.close, Close);
	}

	public void open()
	{
	}

	public void back()
	{
		gameObject.SetActive(false);
		_Opened = false;
	}

	private void OnDisable()
	{
		ControlManager.RemoveListener(ControlManager.CommandType.close, Close);
	}

	void Close()
	{
		// Close stops any running coroutines, then hides the screen and clears the static Opened
		// flag through back.
		StopAllCoroutines();
		back();
	}
}
