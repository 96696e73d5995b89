/*
 * Opens the gun shop window on click. The first OnEnable does nothing, and every later one calls
 * SetActive(true) on its own object.
 */
using UnityEngine;
using UnityEngine.UI;

public class ButtonBuyGun : MonoBehaviour
{
    bool firstPush = true;

    void Awake()
    {
        gameObject.GetComponent<Button>().onClick.AddListener(openShopGun);
    }

    void OnEnable()
    {
        //при первой загрузке SetActive повторно не вызывается
        if (firstPush)
        {
            firstPush = false;
            return;
        }

        gameObject.SetActive(true);
    }

    void openShopGun()
    {
        WindowBuyGun.Open();
    }
}
