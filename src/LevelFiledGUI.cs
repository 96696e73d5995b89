/*
 * Shows the level-failed screen: labels appear one by one on unscaled time, then the menu is
 * re-enabled and the HP loss is shown. Dynamical levels show the score info instead of the failed
 * label. The HP label keeps listening for HP updates until HP is above zero.
 */
using System.Collections;
using System.Collections.Generic;
using MyGUI.Controllers;
using UnityEngine;
using UnityEngine.UI;
using Data;

public class LevelFiledGUI : MonoBehaviour 
{
	public GameObject label;
	public GameObject substrateButtons;
	public GameObject[] labelsGameOver;
	public GameObject labelLevelFiled;
	public GameObject infoDynamicalScore;

	[SerializeField]
	private MenuGUI menuGUI;

	[SerializeField]
	private GameObject minusHP;

	[SerializeField]
	private Text labelOldHP;

	[SerializeField]
	private Text labelHP;

	private bool allowedBuyCont;

	private WaitForSecondsRealtime wait025;
	private WaitForSecondsRealtime wait01;

	private void Awake()
	{
		// Realtime waits keep the reveal running while Time.timeScale is 0.
		wait025 = new WaitForSecondsRealtime(0.25f);
		wait01 = new WaitForSecondsRealtime(0.1f);
	}

	private void OnDestroy()
	{
		// Removes the HP listener in case the screen is destroyed while HP is still zero.
		EventManager.RemoveEventListener(HealthData.UPDATE_COUNT_HP, UpdateHPCount);
	}

	public void show(bool allowedBuyCont)
	{
		this.allowedBuyCont = allowedBuyCont;
		// The menu stays disabled until every label has appeared.
		menuGUI.enabled = false;
		hideLabels();
		if(LevelManager.CurrentType.Equals("Dynamical"))
		{
			labelLevelFiled.SetActive(false);
			infoDynamicalScore.SetActive(true);
		}
		else
		{
			labelLevelFiled.SetActive(true);
			infoDynamicalScore.SetActive(false);
		}

		gameObject.SetActive(true);

		StartCoroutine(showLabels());
	}

	void hideLabels()
	{
		label.SetActive(false);
		for(int i = 0; i < labelsGameOver.Length; i++)
		{
			labelsGameOver[i].SetActive(false);
		}
	}

	IEnumerator showLabels()
	{
		// The cached waits are reset so each reuse waits its full time again.
		wait025.Reset();
		yield return wait025;
		label.SetActive(true);
		for(int i = 0; i < labelsGameOver.Length; i++)
		{
			wait01.Reset();
			yield return wait01;
			labelsGameOver[i].SetActive(true);
		}
		menuGUI.enabled = true;

		MinusHP();
	}

	void MinusHP()
	{
		// The old count is the current HP plus the one just lost: 2 left shows x3.
		labelOldHP.text = "x" + (HealthData.NumHP + 1);
		// Listens for HP restored or bought while the screen shows; UpdateHPCount stops listening
		// once HP is above zero.
		EventManager.AddEventListener(HealthData.UPDATE_COUNT_HP, UpdateHPCount);
		UpdateHPCount();
		minusHP.gameObject.SetActive(true);

	}

	void UpdateHPCount()
	{
		labelHP.text = "x" + HealthData.NumHP;
		if(HealthData.NumHP > 0)
		{
			// Stops listening for HP changes once HP is above zero.
			EventManager.RemoveEventListener(HealthData.UPDATE_COUNT_HP, UpdateHPCount);
		}
	}
}
