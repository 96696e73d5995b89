/*
 * Hooks this object's Button so every click calls Open.
 */
using UnityEngine;
using UnityEngine.UI;
using AchievementsGame;

public class Achievements : MonoBehaviour {

    void Awake() {
        GetComponent< Button >(). onClick. AddListener( Open );
    }

    public void Open() {
        
    }
}
