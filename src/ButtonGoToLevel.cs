/*
 * Click handler that moves between scenes. It goes to the start screen, back into the Game scene
 * for non-Normal level types, or to a Normal level: either the next one or a fixed number set in
 * the Inspector.
 */
using UnityEngine;
using UnityEngine.UI;
using Controls;
public class ButtonGoToLevel : MonoBehaviour
{
    [SerializeField]
    byte numLevel;

    [SerializeField]
    bool goToMainScreen;

    [SerializeField]
    bool goToNextLevel;

    void Awake()
    {
        Button button = GetComponent<Button>();
        if(button != null)
        {
            button.onClick.AddListener(GoToLevel);
        }        
    }

    public void GoToLevel()
    {
        //если переходим на главный экран, то переходим в сцену 1
        if (goToMainScreen)
        {
            PreloaderGame.ShowAndLoadScene(Scenes.StartScreen);
            return;
        }
        else if (!LevelManager.CurrentType.Equals("Normal"))
        {
            // Any level type other than Normal reloads the Game scene and ignores the level
            // fields.
            PreloaderGame.ShowAndLoadScene(Scenes.Game);
            return;
        }

        //если необходимо перейти на следующий уровень, то переходим
        if (goToNextLevel)
        {
            // The byte cast keeps only the low 8 bits, so a next level of 256 becomes 0.
            LevelManager.OpenLevel((byte)(LevelManager.CurrentLevel + 1), "Normal", true);
        }
        else
        {
            LevelManager.OpenLevel(numLevel, "Normal", true);
        }
    }
}
