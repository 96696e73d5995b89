/*
 * Registers a free cell by setting the FREE type before the shared init().
 */
using UnityEngine;
using GameElements;

public class FreeCell : IGameElement
{
    void Start()
    {
        type = GameElementsList.FREE;
        init();
    }
}
