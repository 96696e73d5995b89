using UnityEngine;
using UnityEngine.UI;

namespace Controls {
/// <summary>
/// Keeps a button hint's text and icon matched to the controller last used.
/// </summary>
public class ControlInfoLabel : MonoBehaviour {
    [SerializeField] private Text label;
    [SerializeField] private ControlManager.CommandType command; //  Команда для которой обновляется текст
    [SerializeField] private bool isUserInterfaceCommand = false; //  Интерфейсная команда, её текст может отличаться от команды по которой определяется перемещение

    //  skin
    [Header("--- Skin ---")]
    [SerializeField] private Image skin;   //  Изображение с которым связан текст лейбла
    [SerializeField] private Sprite keyboardSkin;  //  изображение с клавиатуры
    [SerializeField] private Sprite gamepadSkin;   //  изображение с геймпада

    private void OnEnable () {
        // Refreshes at once so the hint is right before any controller change event.
        changeControllerSkin();
        EventManager.AddEventListener(ControlManager.EVENT_CHANGE_CONTROLLER, changeControllerSkin);
        EventManager.AddEventListener("CHANGE_TYPE_CONTROL_TO_KEYBOARD", changeControllerSkin);
    }

    //  Обновляет изображение и подпись под текущий контроллер
    private void changeControllerSkin () {
        if (skin != null) {
            var isGamepad = ControlManager.CurrentControllerIsGamepad();
            skin.sprite = isGamepad ? gamepadSkin : keyboardSkin;
        }
        if (!isUserInterfaceCommand) {
            label.text = ControlManager.GetKeyName(command);
        } else {
            label.text = ControlManager.GetKeyNameInterface(command);
        }
    }

    private void OnDisable () {
        // The same method is removed as was added: delegates of one method compare equal.
        EventManager.RemoveEventListener(ControlManager.EVENT_CHANGE_CONTROLLER, changeControllerSkin);
        EventManager.RemoveEventListener("CHANGE_TYPE_CONTROL_TO_KEYBOARD", changeControllerSkin);
    }
}
}
