/*
 * Displays the player's hit points. When a repair time label is set, it also refreshes the repair
 * countdown and the repair button once per second. The count additionally updates on the
 * HealthData.UPDATE_COUNT_HP event, which is subscribed only while the component is enabled.
 * RepairHP opens the repair window.
 */
using UnityEngine;
using UnityEngine.UI;
using Utils;
using System.Collections;

public class ItemHitPoints : MonoBehaviour {

    [SerializeField] Text labelHitPoints;
    [SerializeField] Text labelRepairTime;
    [SerializeField] GameObject buttonRepair;
    [SerializeField] Text labelMaxHP;
    [SerializeField] string symbolBeforeHP="x";

    long time;
    bool maxHP=true;

    void OnEnable () {
        if(labelMaxHP!=null) {
            labelMaxHP.text="MAX: "+HealthData.MaximumHP;
        }
        if(labelRepairTime==null) {
            UpdateHPCount();
        } else {
            HealthData.CheckReestablishHP();
            StartCoroutine(UpdateInfo());
        }
        EventManager.AddEventListener(HealthData.UPDATE_COUNT_HP, UpdateHPCount);
    }

    void OnDisable () {
        StopAllCoroutines();
        EventManager.RemoveEventListener(HealthData.UPDATE_COUNT_HP, UpdateHPCount); 

    }

    IEnumerator UpdateInfo () {
        // Uses a real-time wait, so the countdown keeps ticking even when Time.timeScale changes.
        WaitForSecondsRealtime wait=new WaitForSecondsRealtime(1);
        UpdateData();
        while(gameObject) {
            wait.Reset();
            yield return wait;
            UpdateData();
            // Once the countdown reaches zero, the restore check runs again.
            if(time<=0) {
                HealthData.CheckReestablishHP();
            }
        }
    }

    void UpdateData () {
        maxHP=HealthData.NumHP>=HealthData.MaximumHP;
        buttonRepair.SetActive(!maxHP);
        
        time=HealthData.GetTimeTonNextReestablishHP();
        if(!maxHP) {
            labelRepairTime.text=TimeConverter.SecondToMinSecPoints(time);
        }
        UpdateHPCount();
    }

    public void RepairHP() {
        WindowRepairHP.Open();
    }

    void UpdateHPCount () {
        // An empty prefix shows just the number; otherwise the prefix x and a count of 3 give x3.
        labelHitPoints.text=symbolBeforeHP.Length==0?HealthData.NumHP.ToString() : symbolBeforeHP+HealthData.NumHP;
    }
}
