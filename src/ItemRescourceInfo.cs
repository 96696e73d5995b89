/*
 * Shows the count of one resource type and keeps it current by listening to that resource's event
 * while enabled.
 */
using UnityEngine;
using UnityEngine.UI;
using Data;

public class ItemRescourceInfo : MonoBehaviour {
    public ItemType type;
    public enum ItemType {Iron,Fire,Diamond, Glass, Uran}
    Text label;
    /// <summary>
    /// This order must match the ItemType enum, because the enum value is used as the index here.
    /// </summary>
    readonly string[] Types=new string[]{ResorcesData.IRON, ResorcesData.FIRE, ResorcesData.DIAMOND, ResorcesData.GLASS, ResorcesData.URAN};
    
    string getCurrentType () {
        return Types[(int)type];
    }
    
    void Awake () {
        label=GetComponentInChildren<Text>();
    }

    void OnEnable () {
        EventManager.AddEventListener(ResorcesData.GetEventName (getCurrentType()), updateInfo);
        updateInfo ();
    }

    void updateInfo () {
        int num=ResorcesData.GetNumResource (getCurrentType());
        // Pads single digits with a zero: 7 shows as 07, while 12 stays 12.
        string currentNum=num<10?"0"+num : num.ToString();
        label.text=currentNum;
    }

    void OnDisable () {
        EventManager.RemoveEventListener(ResorcesData.GetEventName (getCurrentType()), updateInfo);
    }

}
