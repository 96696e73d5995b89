/*
 * One page indicator dot that swaps between its selected and unselected child objects, showing
 * exactly one.
 */
using UnityEngine;

public class PageViewerItem : MonoBehaviour
{
    [SerializeField]
    GameObject selected;

    [SerializeField]
    GameObject unselected;

    public void Select()
    {
        selected.SetActive(true);
        unselected.SetActive(false);
    }

    public void Unselect()
    {
        selected.SetActive(false);
        unselected.SetActive(true);
    }
}
