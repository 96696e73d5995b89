/*
 * Opens the skills window when this object's Button is clicked.
 */
using UnityEngine;
using UnityEngine.UI;

public class ButtonSkills : MonoBehaviour
{
    void Awake()
    {
        GetComponent<Button>().onClick.AddListener(WindowSkills.Open);
    }
} // ButtonSkills
