/*
 * Per-level settings component. Awake stores it as the static instance that IsNight and GetBorders
 * read, passes its fail count to the box controller, and listens for the hide-level event until
 * the object is destroyed.
 */
using UnityEngine;

public class LevelSetting : MonoBehaviour {
	[SerializeField] private byte numFailsBoxes;
  public bool isNight;
  public float minXBorder = - 6.8f;
  public float maxXBorder = + 7.2f;
  public float minZBorder = - 5.8f;
  public float maxZBorder = - 5.8f;
	private static LevelSetting root;
	public const string HIDE_LEVEL = "HIDE_LEVEL_GAMEOBJECT";

  #region UNITY
  private void Awake() {
    root = this;
		GameControllers.BoxController.SetNumFails(numFailsBoxes);
		EventManager.AddEventListener(HIDE_LEVEL, HideLevel);
  }

  private void Start() {
    // Only night levels add a lamp, and this is done in Start rather than Awake.
    if (isNight) {
      initLamp();
    }
  }

  private void initLamp() {
    GrassCutter.AddLamp();
  }
  #endregion
  public static bool IsNight {
    get {
      // With no settings object present, the level counts as day.
      if (root == null)
        return false;
      return root.isNight;
    }
  }

  public static void GetBorders(out float _xMin, out float _xMax, out float _zMin, out float _zMax) {
    if (root == null) {
      Debug.Log("Add Level Settings!");
    }
    _xMin = root.minXBorder;
    _xMax = root.maxXBorder;
    _zMin = root.minZBorder;
    _zMax = root.maxZBorder;
  }

	/// <summary>
	/// Deactivates rather than destroys, so the listener stays registered.
	/// </summary>
	private void HideLevel() {
		this.gameObject.SetActive(false);
	}

  private void OnDestroy() {
    EventManager.RemoveEventListener(HIDE_LEVEL, HideLevel);
  }
}
