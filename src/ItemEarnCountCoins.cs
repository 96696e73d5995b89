/*
 * Shows a coin count for two seconds. Calling it again restarts the timer, because the pending
 * hide is cancelled first.
 */
using UnityEngine;
using UnityEngine.UI;

public class ItemEarnCountCoins : MonoBehaviour {
    public Text label;

    float timeToHide = 2f;
	
	public void setNumAndShow (int numCoins) {
        label.text = numCoins.ToString();
        gameObject.SetActive(true);
        CancelInvoke("hide");
        Invoke ("hide", timeToHide);
    }

    void hide () {
        gameObject.SetActive(false);
    }
}
