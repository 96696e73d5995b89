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
    if ( ! ignoreCloseListener) {
      Controls.ControlManager.RemoveListener(Controls.ControlManager.CommandType.close, close);
    }

    if (gameObject != null) {
      gameObject.SetActive(false);
    }

    // The callback runs after the window is hidden, so it may open this window again, and on every close.
    if (callback != null) {
      callback();
    }
  }
}
