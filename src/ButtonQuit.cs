/*
 * Loads the exit scene through the preloader when quit is called.
 */
using UnityEngine;

public class ButtonQuit : MonoBehaviour
{
    public void quit()
    {
        PreloaderGame.ShowAndLoadScene(Scenes.ExitScene);
    }
}
