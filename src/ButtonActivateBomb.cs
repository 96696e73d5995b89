/*
 * Swaps an enable/disable button pair and turns bomb mode on or off through the bomb controller.
 * Bomb mode is also turned off when the named event is dispatched.
 */
using UnityEngine;

public class ButtonActivateBomb : MonoBehaviour {
    [SerializeField]
    GameObject buttonEnable, buttonDisable;
    [SerializeField]
    BombController bombController;

    void Awake() {
        EventManager.AddEventListener("disable_mode_bomb_after_boom", DisableBombMode);
    }

    public void EnableBombMode()
    {
        buttonEnable.SetActive(false);
        buttonDisable.SetActive(true);
        bombController.enableModeBomb();
    }
    
    public void DisableBombMode() {
        buttonEnable.SetActive(true);
        buttonDisable.SetActive(false);
        bombController.disableModeBomb();
    }

    /// <summary>
    /// Removes the listener added in Awake, so the event no longer calls into a destroyed object.
    /// </summary>
    void OnDestroy() {
        EventManager.RemoveEventListener("disable_mode_bomb_after_boom", DisableBombMode);
    }
}
