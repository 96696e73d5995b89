/*
 * Picks a random sprite for the man icon each time it is enabled, using the set that matches the
 * current level type; unknown types use the default men set.
 */
using UnityEngine;
using UnityEngine.UI;

public class ItemMan : MonoBehaviour {

    [SerializeField]Image iconMan;
    [SerializeField]Sprite[] iconsMen;
    [SerializeField]Sprite[] iconsTerminator;
    [SerializeField]Sprite[] iconsParadise;
    [SerializeField]Sprite[] iconsSweets;

    // Use this for initialization
    void OnEnable () {
        InitIcon();
    }

    void InitIcon () {
        Sprite[] array;
        if(LevelManager.CurrentType.Equals("Terminator")) {
            array=iconsTerminator;
        } else if(LevelManager.CurrentType.Equals("Paradise")) {
            array=iconsParadise;
        } else if(LevelManager.CurrentType.Equals("Sweet")) {
            array=iconsSweets;
        } else {
            array=iconsMen;
        }
        // The integer overload of Random.Range excludes its upper bound, so the index always stays
        // inside the array.
        iconMan.sprite=array[Random.Range(0, array.Length)];
    }
}
