/*
 * Holds a gold sprite field; SetGoldState has an empty body.
 */
using UnityEngine;
using UnityEngine.UI;

public class ImageGoldState : MonoBehaviour
{
    [SerializeField]
    Sprite goldSpite;

    public void SetGoldState()
    {

    }

}
