/*
 * Loads the ChristmasLevels scene through the preloader when clicked; if the object has no Button,
 * nothing is wired.
 */
using UnityEngine;
using UnityEngine.UI;

public class ButtonChristmasLevels : MonoBehaviour
{
    void Awake()
    {
        Button button = GetComponent<Button>();
        if(button != null)
        {
            button.onClick.AddListener(OpenChristmasLevels);
        }        
    }

    void OpenChristmasLevels()
    {
        PreloaderGame.ShowAndLoadScene(Scenes.ChristmasLevels);
    }
}
