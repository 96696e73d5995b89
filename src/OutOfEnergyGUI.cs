/*
 * Runs the out-of-energy screen. show disables the MenuGUI, picks either the failed label or the
 * Dynamical score panel, activates the screen and starts a coroutine. That coroutine reveals the
 * label, the continue offer and each button in turn, then re-enables MenuGUI. The continue offer
 * appears only when it is allowed and AdManager reports an ad is ready. buyContinousGame asks
 * AdManager for an ad, passing continousGame, which dispatches continiosGame and closes the
 * screen, and HideButtonCont. The static IsEnabled reports whether the screen is currently
 * enabled.
 */
using UnityEngine;
using System.Collections;
using Data;
using UnityEngine.Events;
using System.Collections.Generic;
using MyGUI.Controllers;

public class OutOfEnergyGUI : MonoBehaviour {
	private static bool _IsEnabled=false;
	public static bool IsEnabled{get{return _IsEnabled;}}

    public GameObject label;
    public GameObject contGameLabels;
    public GameObject substrateButtons;
    public GameObject[] buttons;
    public GameObject labelLevelFiled;
    public GameObject infoDynamicalScore;
    [SerializeField]MenuGUI menuGUI;
    
    bool allowedBuyCont;
    WaitForSeconds wait01Sec;
    WaitForSeconds wait025Sec;
	
	void Awake(){
        // The wait objects are created once and reused for every reveal step.
        wait01Sec=new WaitForSeconds(0.1f);
        wait025Sec=new WaitForSeconds(0.25f);
	}
	
	void OnEnable(){
		_IsEnabled=true;
	}
	
	void OnDisable(){
		_IsEnabled=false;
        RemoveListenerHpCount();
	}

    public void RemoveListenerHpCount() {
    }

    public void show (bool allowedBuyCont, int price = 0, int percent = 0){
    	// MenuGUI is re-enabled only after the last button appears in showLabels.
    	menuGUI.enabled=false;
        this.allowedBuyCont=allowedBuyCont;
        if(LevelManager.CurrentType.Equals("Dynamical")){
            labelLevelFiled.SetActive(false);
            infoDynamicalScore.SetActive (true);
        } else {
            labelLevelFiled.SetActive (true);
            infoDynamicalScore.SetActive(false);
        }
        gameObject.SetActive(true);
        StartCoroutine(showLabels(allowedBuyCont));
    }

    IEnumerator showLabels(bool allowedBuyCont){
        yield return wait025Sec;
        label.SetActive(true);
        if(allowedBuyCont && AdManager.IsReady()) {
            contGameLabels.SetActive(true);
            yield return wait01Sec;
        } else {
            CloseContGame();
        }
        // Buttons appear one by one, 0.1 s apart; three buttons therefore take 0.3 s after the
        // label.
        for(int i=0; i<buttons.Length; i++) {
            buttons[i].SetActive(true);
            yield return wait01Sec;
        }

        menuGUI.enabled=true;
        // When no continue was offered and no hit points remain, the hit point reward offer is
        // checked.
        if (!allowedBuyCont && HealthData.NumHP == 0) {
            AdHpRewardManager.CheckOffer();
        }
    }

    public void buyContinousGame () {
        AdManager.ShowAd("AdditionalEnergyRewarded", continousGame, continousGame, HideButtonCont);
    }

    private void HideButtonCont () {
        contGameLabels.SetActive(false);
    }

    private void continousGame () {
        EventManager.DispatchEvent("continiosGame");
        label.SetActive(false);
        for (int i = 0; i < buttons.Length; i++) {
            buttons[i].SetActive(false);
        }
        gameObject.SetActive(false);
        CloseContGame();
        AchievementsGame.AchievementsManager.RegisterAction ("VOLATILE");
    }
	
	private void CloseContGame(){
        contGameLabels.SetActive(false);
	}

    public void CloseContAndMinusHP () {
        CloseContGame();
        if (!allowedBuyCont && HealthData.NumHP == 0) {
            AdHpRewardManager.CheckOffer();
        }
    }
}
