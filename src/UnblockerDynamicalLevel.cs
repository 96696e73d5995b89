/*
 * Pickup that unlocks one level of a secret pack when the grass cutter touches it. If that level
 * is already unlocked, the object destroys itself in Awake. Otherwise, on the startGame event it
 * shows its visual part after a delay and schedules its own destruction, and each handler removes
 * itself after its first call. Touching it unlocks the level, records the current level for the
 * return after completion, and opens the pack level.
 */
using UnityEngine;

public class UnblockerDynamicalLevel : MonoBehaviour {
  [SerializeField]
  private TypeItemSuperLevel typeItem;
  [SerializeField]
  [Range(1, 4)]
  private byte numLevel = 1;
  [SerializeField]
  private GameObject visualPart;
  [SerializeField]
  private float delayToShowPart;
  [SerializeField]
  private float timeToDestroy = 1.5f;

  private string typeLevel {
    // The enum value indexes SuperPackData.TYPES, so the order Terminator, Paradise, Sweet must
    // match that list.
    get { return Data.SuperPackData.TYPES[(int) typeItem]; }
  }

  enum TypeItemSuperLevel {
    Terminator = 0, Paradise = 1, Sweet = 2
  }

  #region UNITY
  private void Awake() {
    if (openState) {
      Destroy(gameObject);
      return;
    }
    EventManager.AddEventListener("startGame", showVisualPart);
    EventManager.AddEventListener("startGame", destroyUnblocker);
  }

  private void destroyUnblocker() {
    EventManager.RemoveEventListener("startGame", destroyUnblocker);
    // Destroys after timeToDestroy seconds, leaving the cutter that long to reach the pickup.
    Destroy(gameObject, timeToDestroy);
  }

  private void showVisualPart() {
    Invoke("show", delayToShowPart);
    EventManager.RemoveEventListener("startGame", showVisualPart);
  }

  private void show() {
    if (gameObject == null)
      return;
    visualPart.SetActive(true);
  }
  private void OnDestroy() {
    EventManager.RemoveEventListener("startGame", showVisualPart);
    EventManager.RemoveEventListener("startGame", destroyUnblocker);
  }

  private void OnTriggerEnter(Collider other) {
    switch (other.tag) {
      case "GrassCutter":
        // Unlocking first lets OpenLevel's unlock check pass for this level.
        Data.SuperPackData.UnlockLevel(numLevel, typeLevel);
        LevelManager.AnywayOpenMainPackSelectLevelAfterComplete = true;
        LevelManager.AnywayOpenMainLevelAfterComplete = LevelManager.CurrentLevel;
        LevelManager.OpenLevel(numLevel, typeLevel, false);
        break;
    }
  }
  #endregion
  bool openState {
    get { return Data.SuperPackData.IsLevelUnlock(numLevel, typeLevel); }
  }
}
