/*
 * Shows the coin balance in a text label, refreshing it on enable and whenever UPDATE_NUM_COINS
 * fires while enabled.
 */
using UnityEngine;
using UnityEngine.UI;

public class BillingInfo : MonoBehaviour
{
	public Text label;

    void OnEnable()
    {
       EventManager.AddEventListener("UPDATE_NUM_COINS", updateInfo);
       updateInfo();
    }

    void updateInfo()
    {
        label.text = Balance.GetNumCoins().ToString();
    }

    void OnDisable()
    {
        EventManager.RemoveEventListener("UPDATE_NUM_COINS", updateInfo);
    }
}
