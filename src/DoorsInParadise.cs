/*
 * Switches on the Animator when "levelClear" fires; the listener added in Awake is removed in
 * OnDestroy.
 */
using UnityEngine;

public class DoorsInParadise:MonoBehaviour {

    private Animator anim;

    private void Awake() {
        anim = gameObject.GetComponent<Animator>();
        EventManager.AddEventListener("levelClear",openDoors);
    }

    private void openDoors() {
        anim.enabled = true;
    }

    private void OnDestroy() {
        EventManager.RemoveEventListener("levelClear",openDoors);
    }
    
}
