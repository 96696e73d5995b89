/*
 * The main menu window. It opts out of the close-command listener. When settings are opened, it
 * shows the PC or mobile settings window by platform, then closes itself.
 */
using UnityEngine;
using UnityEngine.UI;

public class MainMenu : IWindwow {
  [SerializeField] private WindowSetting windowSettingsPC;
  [SerializeField] private WindowSetting windowSettingsMobile;

  void Awake() {
    // Set in Awake, so the inherited open and close skip the close-command listener for this
    // window.
    ignoreCloseListener = true;
  }

  public void openWindowSettings() {
    if (StateItemForPlatform.IsPC()) {
      windowSettingsPC.open();
    } else {
      windowSettingsMobile.open();
    }

    // Closing runs after the settings window opens, and it also runs any callback stored by open.
    close();
  }

  public void opnWindowAchievements() {
    WindowAchievements.Open();
  }
}
