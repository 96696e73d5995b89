/*
 * Toggle for a collapsible submenu. Open flips between showing and hiding its menu objects,
 * collapses the listed sibling submenus when opening, and swaps the open and closed icons. The
 * global close command also closes it while the button is enabled.
 */
using UnityEngine;
using Controls;
public class ButtonSubMenu : MonoBehaviour
{
    [SerializeField]
    ButtonSubMenu[] disableMenus;

    [SerializeField]
    GameObject[] objectsMenu;

    [SerializeField]
    GameObject iconActiveState;

    [SerializeField]
    GameObject iconUnActiveState;

    /// <summary>
    /// Starts true so that the Close call in Awake gets past its early return and hides everything;
    /// starting false would leave the objects as placed in the scene.
    /// </summary>
    bool stateOpen = true;

    void Awake()
    {
        Close();
    }

    void OnEnable()
    {
        ControlManager.AddListener(ControlManager.CommandType.close, Close);
    }

    void OnDisable()
    {
        ControlManager.RemoveListener(ControlManager.CommandType.close, Close);
    }

    public void Open()
    {
        // Open acts as a toggle: calling it on a menu that is already open closes it.
        if (stateOpen)
        {
            Close();
        }
        else
        {
            stateOpen = true;
            foreach (GameObject obj in objectsMenu)
            {
                obj.SetActive(true);
            }

            //сворачиваем другие подменю
            foreach (ButtonSubMenu buttonMenu in disableMenus)
            {
                buttonMenu.Close();
            }

            iconActiveState.SetActive(true);
            iconUnActiveState.SetActive(false);
        }
    }

    public void Close()
    {
        if (!stateOpen)
        {
            return;
        }

        stateOpen = false;
        foreach (GameObject obj in objectsMenu)
        {
            obj.SetActive(false);
        }

        iconActiveState.SetActive(false);
        iconUnActiveState.SetActive(true);
    }
}
