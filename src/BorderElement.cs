/*
 * Marks a border cell by setting the border element type and running the shared init().
 */
using UnityEngine;
using GameElements;

public class BorderElement : IGameElement
{
    private void Start()
    {
        type = GameElementsList.BORDER_ELEMENT;
        init();
    }
}
