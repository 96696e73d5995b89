/*
 * Keeps one UI canvas alive across scene loads, and later copies destroy themselves. The kept
 * canvas activates its listed objects in Awake, then in Start hides all of them except the one
 * named Preloader.
 */
using UnityEngine;

public class CanvasForever : MonoBehaviour
{
    public GameObject[] instanceObjects;
    static CanvasForever instance;

    void Awake()
    {
        if (instance != null)
        {
            Destroy(gameObject);
            return;
        }

        instance = this;
        DontDestroyOnLoad(gameObject);

        for (int i = 0; i < instanceObjects.Length; i++)
        {
            if (instanceObjects[i] != null)
            {
                // Activating them here lets those objects run their own Awake before Start hides
                // them.
                instanceObjects[i].gameObject.SetActive(true);
            }
        }
    }

    void Start()
    {
        for (int i = 0; i < instanceObjects.Length; i++)
        {
            if (instanceObjects[i] != null && !instanceObjects[i].name.Equals("Preloader"))
            {
                instanceObjects[i].gameObject.SetActive(false);
            }
        }
    }
}
