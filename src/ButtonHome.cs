/*
 * Loads the start screen scene through the preloader when the Button on this object is clicked.
 */
using UnityEngine;
using UnityEngine.UI;

public class ButtonHome : MonoBehaviour
{
    void Awake()
    {
        gameObject.GetComponent<Button>().onClick.AddListener(openStartScreen);
    }

    //главное меню
    public void openStartScreen()
    {
        PreloaderGame.ShowAndLoadScene(Scenes.StartScreen);
    }
}
