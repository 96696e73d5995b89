/*
 * Opens the controller selection window when this object's Button is clicked.
 */
using UnityEngine;
using UnityEngine.UI;
using Controls;

public class ButtonSelectController : MonoBehaviour
{
    void Awake()
    {
        GetComponent<Button>().onClick.AddListener(WindowSelectController.Open);
    }
} // ButtonSelectController
