/*
 * Stores the chosen controller layout in PlayerPrefs and in a static cache. Reads fall back to
 * layout 1 (recomended) when nothing is stored. SetController saves, caches and dispatches
 * UPDATE_CONTROLLER, and FirstInited stores a one-time flag.
 */
using UnityEngine;
using Controls;

public class GamepadController
{
    public enum TypeController
    {
        classic,
        recomended,
        none
    }

    public static bool Inited;

    public const string UPDATE_CONTROLLER = "UPDATE_CONTROLLER";

    static TypeController _typeController = TypeController.none;

    public static bool FirstInited
    {
        get {
            return PlayerPrefs.GetInt("FIRST_INITED_CONTROLLER", 0) > 0;
        }

        set {
            PlayerPrefs.SetInt("FIRST_INITED_CONTROLLER", value ? 1 : 0);
            PlayerPrefs.Save();
        }
    }

    public static TypeController typeController
    {
        get {
            // The value none also means "not loaded yet", so the first read loads the stored
            // layout.
            if (_typeController == TypeController.none)
                _typeController = (TypeController)PlayerPrefs.GetInt("TYPE_CONTROLLER", 1);
            return _typeController;
        }
    }

    public static void InitController()
    {
        if (Inited)
            return;

        Inited = true;
        _typeController = (TypeController)PlayerPrefs.GetInt("TYPE_CONTROLLER", 1);
    }

    public static void SetController(TypeController typeController)
    {
        PlayerPrefs.SetInt("TYPE_CONTROLLER", (int)typeController);
        PlayerPrefs.Save();

        _typeController = typeController;

        EventManager.DispatchEvent(UPDATE_CONTROLLER);
    }

    public static string GetLabelCurrentType()
    {
        // This reads the cache directly; before any load it holds none and so returns the second
        // phrase.
        return (_typeController.Equals(TypeController.classic)) ? Phrase.GetPhrase(193) : Phrase.GetPhrase(194);
    }
}
