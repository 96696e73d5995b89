using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Opens the level select scene through the preloader.
/// </summary>
public class ButtonSelectLevel : MonoBehaviour
{
    void Awake()
    {
        GetComponent<Button>().onClick.AddListener(OpenSelectLevel);
    }

    void OpenSelectLevel()
    {
        PreloaderGame.ShowAndLoadScene(Scenes.SelectLevel);
    }
}
