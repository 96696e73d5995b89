/*
 * Counts level play time in whole seconds and shows it on the timer labels, next to the stored
 * record. Game events drive it: startGame starts the count, gameOver stops it, and levelClear
 * hands the total to RecordManager and registers an achievement when the time is stored. For
 * Dynamical levels it removes itself and its time panels instead.
 */
using System.Collections;
using UnityEngine;

public class TimeController : MonoBehaviour {
    public RecordManager recordManager;
    public Label[] labelsTimer;
    public Label[] labelsRecordTime;
    public GameObject[] timeInfoGUI;
    /// <summary>
    /// Static so other code can read it through Seconds; Awake sets it back to 0 for each new
    /// timer.
    /// </summary>
    static int seconds = 0;

    bool work;

    private void Awake() {
        if (LevelManager.CurrentType.Equals("Dynamical")) {
            foreach (var item in this.timeInfoGUI) {
                if (item != null)
                    Destroy(item);
            }
            Destroy(this.gameObject);
            // Returning here keeps the destroyed object from registering event listeners.
            return;
        }

        EventManager.AddEventListener("gameOver", stopTimer);
        EventManager.AddEventListener("levelClear", setRecord);
        EventManager.AddEventListener("startGame", startTimer);
        seconds = 0;
    }

    void Start() {
        this.setLabelRec();
    }

    void setLabelRec () {
        var recTime = LevelData.GetTimeLevelComplete(LevelManager.CurrentLevel, LevelManager.GetLevelType());
        var time = Utils.TimeConverter.SecondToMinSecPoints(recTime);
        foreach (var item in this.labelsRecordTime) {
            if (item != null)
                item.set(time);
        }
    }

    public static int Seconds {
        get {
            return seconds;
        }
    }

    private void startTimer() {
        work = true;
        StartCoroutine(start());
    }

    IEnumerator start() {
        // Real-time seconds keep slow motion from stretching the count.
        var wait = new WaitForSecondsRealtime(1f);
        while (work) {
            wait.Reset();

            yield return wait;
            // stopTimer may clear work during the wait, so that second is not added.
            if (!work)
                yield break;
            
            // Seconds that pass while frozen or paused at time scale 0 are skipped.
            if (!FreezeTimeController.FreezeMode && Time.timeScale > 0)
                this.addSeconds(1);
        }
    }

    public void addSeconds(int numSec) {
        seconds += numSec;
        updateLabel();
    }

    private void SetTimerLabel(string value)
    {
        foreach (var item in this.labelsTimer)
        {
            if (item != null)
                item.set(value);
        }
    }

    void updateLabel () {
        this.SetTimerLabel(Utils.TimeConverter.SecondToMinSecPoints(seconds));
    }

    private void stopTimer () {
        work = false;
        StopCoroutine(start());
    }

    private void setRecord () {
        int level = LevelManager.CurrentLevel;

        this.SetTimerLabel(Utils.TimeConverter.SecondToMinSecPoints(seconds));

        // A time is stored when there is no record yet or the time is not longer than the record:
        // with 90 s stored, 80 s is saved and returns true, while 95 s returns false.
        var result = RecordManager.SetRecord(level, seconds, LevelManager.GetLevelType());
        if (result) {
            AchievementsGame.AchievementsManager.RegisterAction("RECORD_HOLDER");
        }
    }

    void OnDestroy () {
        EventManager.RemoveEventListener ("gameOver", stopTimer);
        EventManager.RemoveEventListener ("levelClear", setRecord);
        EventManager.RemoveEventListener("startGame", startTimer);
    }
    
}
