/*
 * Controls a set of menu buttons. StartShowed activates this object, and BlockButtons and
 * UnblockButtons toggle interactable on every listed entry. Each entry uses the Button on itself
 * or, if there is none, the first Button in its children; entries with neither are skipped.
 */
using UnityEngine;
using UnityEngine.UI;
using MyGUI.Controllers;

public class ItemsShowedByTime : MonoBehaviour {
    [SerializeField]GameObject[] buttons;
    [SerializeField]float delay=0.3f;

    public MenuGUI getMenuGUI () {
        // Returns the MenuGUI on this same object, or null if it has none.
        return GetComponent<MenuGUI>();
    }

    public void StartShowed () {
        gameObject.SetActive(true);
    }

    public void BlockButtons () {
        for(int i=0; i<buttons.Length; i++) {
            Button btn=buttons [i].GetComponent<Button>();
            if (btn==null) {
                btn = buttons [i].GetComponentInChildren<Button>();    
            }
            if (btn!=null) {
               btn.interactable=false;
            }
        }
    }

    public void UnblockButtons () {
        for (int i = 0; i < buttons.Length; i++) {
            Button btn = buttons[i].GetComponent<Button>();
            if (btn == null) {
                btn = buttons[i].GetComponentInChildren<Button>();
            }
            if (btn != null) {
                btn.interactable = true;
            }
        }
    }
}
