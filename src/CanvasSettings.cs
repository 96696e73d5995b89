/*
 * Puts this canvas in screen-space-camera mode on GuiCamera.instance, in the UI sorting layer, at
 * the order set in the Inspector.
 */
using UnityEngine;

public class CanvasSettings : MonoBehaviour
{
    public int orderInLayer;
    int planeDistance = -999;

    void Awake()
    {
        Canvas canvas = GetComponent<Canvas>();
        canvas.renderMode = RenderMode.ScreenSpaceCamera;

        canvas.worldCamera = GuiCamera.instance;

        canvas.sortingLayerName = "UI";

        canvas.sortingOrder = orderInLayer;

        canvas.planeDistance = planeDistance;
    }
}
