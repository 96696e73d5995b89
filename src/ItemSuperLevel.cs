/*
 * Builds one level tile in a super pack. Awake checks whether the level is unlocked in the pack
 * named by typeItem. If it is, the tile shows the unlocked widgets, level number, completion time
 * and earned stars, and a click opens the level. If not, it shows the locked widgets, and a click
 * shows a locked message. The click listener is added once, in Awake.
 */
using UnityEngine;
using UnityEngine.UI;
using MyGUI;
using MyGUI.Controllers;
using Data;

public class ItemSuperLevel : MonoBehaviour {
	[SerializeField]GameObject[] blockGUI;
	[SerializeField]GameObject[] unblockGUI;
	[SerializeField]Text labelNumLevel;
	[SerializeField]Text labelTime;
	[SerializeField]public Star[] stars;

	[SerializeField]TypeItemSuperLevel typeItem;
	[SerializeField]byte numLevel;

  /// <summary>
  /// This order matches TypeItemSuperLevel, whose value indexes this array to give the pack name.
  /// </summary>
  string[] types=new string[]{"Terminator", "Paradise", "Sweet"};

  enum TypeItemSuperLevel {
    Terminator,
    Paradise,
    Sweet
  }

	void Awake () {
        // The time label starts hidden; unblockState only sets its text.
        labelTime.gameObject.SetActive(false);
		init();
	}

	string typeLevel{get{return types[(int)typeItem];}}
	
	void init () {
		if(SuperPackData.IsLevelUnlock(numLevel, typeLevel)){
			unblockState();
		} else {
			blockState();
		}
	}
	
	void unblockState () {
		setState(blockGUI, false);
		setState(unblockGUI, true);
		labelNumLevel.text=numLevel.ToString();
		int timeComplete=LevelData.GetTimeLevelComplete (numLevel, typeLevel);
		labelTime.text=Utils.TimeConverter.SecondToMinSecPoints (timeComplete);
		var button=gameObject.GetComponent<Button>();
		button.onClick.AddListener(openLevel);
		initStars();
	}
	
	void setState (GameObject[] objects, bool stateActive){
		foreach(GameObject obj in objects){
			obj.SetActive(stateActive);
		}
	}
	
	void initStars () {
		for(int i=0;i<stars.Length;i++){
			stars[i].disable();
		}
        int numStars=StartsData.GetNumStarsToLevel(typeLevel,numLevel);
		// All stars are cleared first, then the first numStars are lit; with 2 earned out of 3,
		// the third stays off.
		for (int i = 0;i < numStars; i++) {
			stars[i].enable();
		}
	}
	
	void showBlockMessage () {
		WindowMessage.ShowMessage(Phrase.GetPhrase(201), null);
	}
	
	void blockState () {
		setState(blockGUI, true);
		setState(unblockGUI, false);
		var button=gameObject.GetComponent<Button>();
		button.onClick.AddListener(showBlockMessage);
	}
	
	void openLevel () {
		// The lock is checked again at click time.
		if(!SuperPackData.IsLevelUnlock(numLevel, typeLevel)){
			return;
		}
		LevelManager.OpenLevel(numLevel, typeLevel, false);
	}
}
