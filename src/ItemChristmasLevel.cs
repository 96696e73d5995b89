/*
 * Christmas variant of a level tile: on each enable it reads this level's status and completion
 * time and passes both to the base init.
 */
using UnityEngine;
using Data;


public class ItemChristmasLevel : ItemSelectLevel {

    [Header ("OTHER SETTINGS")]
    [SerializeField]byte numLevel;
    LevelData.Status statusLevel;
    int timeComplete;

    void OnEnable () {
        typeLevel="Christmas";
        statusLevel=LevelData.GetStatus (numLevel, typeLevel);
        timeComplete=LevelData.GetTimeLevelComplete (numLevel, typeLevel);
        init(numLevel, statusLevel, timeComplete);
    }
	
}
