/*
 * Opens the character shop window when this object's Button is clicked.
 */
using UnityEngine;
using UnityEngine.UI;

public class ButtonCaharacters : MonoBehaviour
{
    void Awake()
    {
        GetComponent<Button>().onClick.AddListener(WindowShopCharacter.Open);
    }
} // ButtonCaharacters
