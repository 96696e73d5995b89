/*
 * Static platform helpers. IsMobile decides once whether the app counts as mobile and caches the
 * answer; IsPC is its inverse. IsTablet adds a screen-diagonal test, and TIME_SCALE reads the
 * current time scale from DifficultyController.
 */
using UnityEngine;
using Data;

public class StateItemForPlatform : MonoBehaviour  {
  [Header("General Settings")]
  [SerializeField] private bool destroy;

  private static bool IsMobilePlatform;
  private static bool PlatformInited = false;
  [SerializeField] private bool thisMobileComponent = true;

  [Header("Mobile Settings")]
  [SerializeField] private bool thisPhoneComponent = true;
  [SerializeField] private bool thisTabletComponent = true;

  public static bool IsMobile() {
    // The platform check runs once; later calls return the cached flag.
    if (PlatformInited) { return IsMobilePlatform; }

    // The Windows and macOS editors count as mobile, so play mode in the editor takes the mobile
    // paths.
    IsMobilePlatform = Application.platform.Equals(RuntimePlatform.Android) ||
          Application.platform.Equals(RuntimePlatform.IPhonePlayer) ||
          Application.platform.Equals(RuntimePlatform.WindowsEditor) ||
          Application.platform.Equals(RuntimePlatform.OSXEditor);
    PlatformInited = true;

    return IsMobilePlatform;
  }

  public static bool IsPC() {
    return !IsMobile();
  }

  void Awake() {
  }

  public static float TIME_SCALE {
    get {
      return DifficultyController.GetCurrentTimeScale();
    }
  }

  /// <returns>Returns diagonal size in inches</returns>
  private static float DeviceDiagonalSizeInInches() {
    // At 1080x1920 and 440 dpi the sides are about 2.45 and 4.36 inches, so the diagonal is about
    // 5.0 inches.
    float screenWidth = Screen.width / Screen.dpi;
    float screenHeight = Screen.height / Screen.dpi;
    float diagonalInches = Mathf.Sqrt(Mathf.Pow(screenWidth, 2) + Mathf.Pow(screenHeight, 2));

    return diagonalInches;
  }

  public static bool IsTablet() {
    try {
      // Above 5.2 inches counts as a tablet, so the 5.0-inch example is not one. Any exception
      // also reports not a tablet.
      return IsMobile() && DeviceDiagonalSizeInInches() > 5.2f;
    } catch (System.Exception) {
      return false;
    }
  }
}
