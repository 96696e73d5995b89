/*
 * On iPhone only, wires this object's Button to restore in-app purchases, adding a Button if none
 * exists. On other platforms the object deactivates itself.
 */
using UnityEngine;
using UnityEngine.UI;

public class ButtonRestorePurchases : MonoBehaviour
{
    public ButtonRestorePurchases()
    {
    }

    void Awake()
    {
        if (!Application.platform.Equals(RuntimePlatform.IPhonePlayer))
        {
            gameObject.SetActive(false);
            return;
        }

        Button button = GetComponent<Button>();
        if (button == null)
        {
            button = gameObject.AddComponent<Button>();
        }

        button.onClick.AddListener(MobileDLC.RestorePurchases);
    }
} // ButtonRestorePurchases
