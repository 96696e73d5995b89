/*
 * Page indicator. SelectPage highlights one item and unselects the rest. SetMaxNumPages shows only
 * the first num items, so num 3 of 5 shows items 0 to 2.
 */
using UnityEngine;

public class PageViewer : MonoBehaviour
{
    [SerializeField]
    PageViewerItem[] items;

    public void SelectPage(byte number)
    {
        foreach(PageViewerItem item in items)
        {
            item.Unselect();
        }

        items[number].Select();
    }

    public void SetMaxNumPages(byte num)
    {
        for(byte i = 0; i < items.Length; i++)
        {
            items[i].gameObject.SetActive(i < num);
        }
    }

}
