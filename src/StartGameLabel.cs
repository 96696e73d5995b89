/*
 * Shows either the keyboard buttons or the gamepad joystick, following the current controller, and
 * while enabled turns the close command into opening the pause screen. Awake sets the static
 * instance that Show and Hide use. Listeners are added in OnEnable and removed in OnDisable, so
 * hiding the label also stops skin updates and the pause command.
 */
using UnityEngine;
using Controls;
using Utils;

public class StartGameLabel : MonoBehaviour {
  [SerializeField]
  private GameObject buttonsPC;
  [SerializeField]
  private GameObject joystickPC;
  [SerializeField]
  private GameObject[] joysticks;
  [SerializeField]
  private PauseScreen pauseScreen;
  private static StartGameLabel root;

  #region UNITY

  private void Awake() {
    root = this;
    changeControllerSkin();
  }

  private void changeControllerSkin() {
    // Without the buttons object, neither object is toggled.
    if (buttonsPC == null)
      return;

    buttonsPC.SetActive(!ControlManager.CurrentControllerIsGamepad());
    joystickPC.SetActive(ControlManager.CurrentControllerIsGamepad());
  }

  private void OnEnable() {
    // The skin may have changed while the label was hidden and not listening.
    changeControllerSkin();
    EventManager.AddEventListener(ControlManager.EVENT_CHANGE_CONTROLLER, changeControllerSkin);
    ControlManager.AddListener(ControlManager.CommandType.close, showPauseScreen);
  }
  private void OnDisable() {
    EventManager.RemoveEventListener(ControlManager.EVENT_CHANGE_CONTROLLER, changeControllerSkin);
    ControlManager.RemoveListener(ControlManager.CommandType.close, showPauseScreen);
  }
  #endregion
  public static void Show() {
    SetState(true);
  }
  public static void Hide() {
    SetState(false);
  }
  private static void SetState(bool visibleState) {
    // Show and Hide do nothing before any label has run Awake.
    if (root == null)
      return;
    root.gameObject.SetActive(visibleState);
  }

  /// <summary>
  /// Pause is suppressed while either window is open.
  /// </summary>
  private void showPauseScreen() {
    if (WindowMessage.Opened || WindowNewRank.Opened)
      return;
    pauseScreen.showPause();
  }
}
