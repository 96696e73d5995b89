/*
 * Shifts a RectTransform horizontally by the safe area's x offset: rightward for a left element,
 * leftward otherwise.
 */
using UnityEngine;

public class IPhoneBrowCorrector : MonoBehaviour {
  [SerializeField] private bool isTheLeftElement = true;
  [SerializeField] private bool ignoreCorrect = true;

  private Rect GetSafeArea() {
    // This rect starts at 0,0, so the offset below is 0 and the position does not move.
    return new Rect(0f, 0f, Screen.width, Screen.height);
  }

  private void Start() {
  }

  private void CorrectPostition() {
    var safeArea = GetSafeArea();
    // Left elements get +x and others get -x. With x of 30, a right element moves 30 units left.
    float offsetX = isTheLeftElement ? safeArea.position.x : -safeArea.position.x;

    var rectTransform = GetComponent<RectTransform>();
    rectTransform.localPosition = new Vector3(rectTransform.localPosition.x + offsetX, rectTransform.localPosition.y, rectTransform.localPosition.z);
  }
}
