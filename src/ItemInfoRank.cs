/*
 * Fills a rank row for the index set in the Inspector, showing its star count and rank name. It
 * turns on the stateCurrentObj markers only when that index is the player's current rank.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class ItemInfoRank : MonoBehaviour {
	[SerializeField]Text labelNumStar;
	[SerializeField]Text labelRank;
	[SerializeField]GameObject[] stateCurrentObj;
	[SerializeField][Range(0,Data.RankData.MAX_RANK)]int indexStatus;

	private void setInfoItem () {
		if(labelNumStar!=null){
			labelNumStar.text=Data.RankData.GetNumStarsAtIndex(indexStatus).ToString();
		}
		if(labelRank!=null){
			labelRank.text=Data.RankData.GetNameRankAtIndex(indexStatus);
		}
	}

	void OnEnable(){
		setInfoItem();
		updateState();
	}
	
	private void updateState () {
		bool enableState=indexStatus==Data.RankData.GetCurrentIndexRank();
		foreach(GameObject obj in stateCurrentObj){
			obj.SetActive(enableState);
		}
	}
}
