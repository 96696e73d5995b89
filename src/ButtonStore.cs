/*
 * Opens the store window when this object's Button is clicked.
 */
using UnityEngine;
using UnityEngine.UI;

public class ButtonStore : MonoBehaviour
{
    void Awake()
    {
        GetComponent<Button>().onClick.AddListener(WindowStore.Open);
    }
} // ButtonStore
