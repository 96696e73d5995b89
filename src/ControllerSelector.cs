/*
 * Keeps this object visible only while the current controller type matches its Inspector setting.
 */
using UnityEngine;

public class ControllerSelector : MonoBehaviour
{
    [SerializeField]
    GamepadController.TypeController typeController;

    void Awake()
    {
        // The listener is kept from Awake until OnDestroy, so even a hidden object hears the event
        // and can show itself again.
        EventManager.AddEventListener("UPDATE_CONTROLLER", UpdateState);
    }

    void OnEnable()
    {
        UpdateState();
    }

    void UpdateState()
    {
        gameObject.SetActive(typeController.Equals(GamepadController.typeController));
    }

    void OnDestroy()
    {
        EventManager.RemoveEventListener("UPDATE_CONTROLLER", UpdateState);
    }

}
