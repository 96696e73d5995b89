using UnityEngine;
using Utils;
using Utils.Delegates;

/// <summary>
/// A base window that can run a callback on close and listens for the close command while open.
/// </summary>
public class IWindwow : MonoBehaviour {
  private Callback callback;
  public bool ignoreCloseListener = false;

  public void open(Callback callback) {
    this.callback = callback;
    open();
  }

  public void open() {
    // Windows that set ignoreCloseListener neither add nor remove the close listener.
    if ( ! ignoreCloseListener) {
      Controls.ControlManager.AddListener(Controls.ControlManager.CommandType.close, close);
    }
    gameObject.SetActive(true);
  }

  public void close() {
    // The callback runs before the window is hidden, and on every close.
    if (callback != null) {
      callback();
    }

    if ( ! ignoreCloseListener) {
      Controls.ControlManager.RemoveListener(Controls.ControlManager.CommandType.close, close);
    }

    if (gameObject != null) {
      gameObject.SetActive(false);
    }
  }
}
