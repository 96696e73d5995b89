/*
 * Manages the pause screen. showPause hides the in-game widgets and the resume counter, then opens
 * the screen. While it is open, the static root points here, OpenState reports true and the close
 * command calls continious. Going home or to level select restores the platform time scale and
 * clears dynamic level progress; replay does the same only when ReplayLevel succeeds. continious
 * either starts the resume counter in a started game or calls PauseGame.Play directly, then
 * restores the game widgets and closes the screen.
 */
using UnityEngine;
using MyGUI.Controllers.ScreenManagment;
using MyGUI.Controllers;
using System;
using Controls;
using Utils.Delegates;

public class PauseScreen : MonoBehaviour {

    public GameObject[] gameGUI; 
    public CounterToGamePlay counterGame;
    /// <summary>
    /// Set in OnEnable and cleared in OnDisable, so it is non-null only while the screen is
    /// enabled.
    /// </summary>
    static PauseScreen root;

    public void showPause () {
        counterGame.gameObject.SetActive(false);
        hideGameGUI ();
        gameObject.SetActive(true);
    }

	public static bool OpenState{get{return root!=null && root.gameObject.activeInHierarchy;}}
	
	private void OnEnable () {
		root=this;
        ControlManager.AddListener(ControlManager.CommandType.close, continious);
        startAnimateShow();
	}
	
	private void OnDisable () {
		root=null;
        ControlManager.RemoveListener(ControlManager.CommandType.close, continious);
    }

    void startAnimateShow () {
        Animator animator = GetComponent<Animator>();
        AnimatorStateInfo info = animator.GetCurrentAnimatorStateInfo(0);
        // Replays the current state from its start so that the show animation restarts each time
        // the screen opens.
        animator.Play(info.fullPathHash, 0, 0f);
    }

    void hideGameGUI () {
        for (int i = 0; i < gameGUI.Length; i++) {
            // Null entries are skipped, so unset or destroyed widgets do not throw.
            if (gameGUI[i] == null) {
                continue;
            }
            gameGUI[i].SetActive(false);
        }
    }

    void showGameGUI () {
        for (int i = 0; i < gameGUI.Length; i++) {
            if (gameGUI[i] == null) {
                continue;
            }
            gameGUI[i].SetActive(true);
        }
    }
    
    public void openScreenSelectLevel () {
        setDefaultTimeScale();
        ResetSecretLevelsState();
        EventManager.DispatchEvent("clear_dynamic_level_progress");
        if(LevelManager.AnywayOpenMainPackSelectLevelAfterComplete) {
            LevelManager.AnywayOpenMainPackSelectLevelAfterComplete=false;
            LevelManager.AnywayOpenMainLevelAfterComplete=0;
        }
        // Normal, super pack and Dynamical levels all return to the level select, and Christmas
        // returns to the Christmas levels. Any other type loads nothing.
        if (LevelManager.CurrentType.Equals("Normal")) {
            PreloaderGame.ShowAndLoadScene(Scenes.SelectLevel);
        } else if (LevelManager.IsSuperPack(LevelManager.CurrentType)) {
            PreloaderGame.ShowAndLoadScene(Scenes.SelectLevel);
        } else if (LevelManager.CurrentType.Equals("Dynamical")) {
            PreloaderGame.ShowAndLoadScene(Scenes.SelectLevel);
        } else if (LevelManager.CurrentType.Equals("Christmas")) {
            PreloaderGame.ShowAndLoadScene(Scenes.ChristmasLevels);
        }
    }

    public void goHome () {
        ResetSecretLevelsState();
        EventManager.DispatchEvent("clear_dynamic_level_progress");
        setDefaultTimeScale();
        PreloaderGame.ShowAndLoadScene(Scenes.StartScreen);
    }
	
	void ResetSecretLevelsState () {
        if(LevelManager.AnywayOpenMainPackSelectLevelAfterComplete) {
            LevelManager.AnywayOpenMainPackSelectLevelAfterComplete=false;
            LevelManager.AnywayOpenMainLevelAfterComplete=0;
        }
    }
    
    public void repeat () {
        // Nothing happens unless ReplayLevel reports success; only then is gameOver dispatched.
        if(LevelManager.ReplayLevel()) {
            EventManager.DispatchEvent("clear_dynamic_level_progress");
            setDefaultTimeScale();
            EventManager.DispatchEvent("gameOver");
        }
    }
    
    void setDefaultTimeScale(){
		Time.timeScale=StateItemForPlatform.TIME_SCALE;
        // Scales the physics step with the time scale so physics keeps the same real-time rate: a
        // scale of 0.5 gives 0.01, which is still one step per 0.02 real seconds.
        Time.fixedDeltaTime = Time.timeScale * 0.02f;
	}

	public void continious () {
        // A started game resumes through the countdown counter; otherwise PauseGame.Play is called
        // directly.
        if(Game.Started) {
            counterGame.startCounter ();
        } else {
            PauseGame.Play ();
        }
        showGameGUI ();
        gameObject.SetActive(false);
    }
}
