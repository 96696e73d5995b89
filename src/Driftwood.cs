/*
 * Registers a driftwood cell by setting its type before the shared init().
 */
using UnityEngine;
using GameElements;

public class Driftwood : IGameElement
{
    void Start()
    {
        type = GameElementsList.DRIFTWOOD;
        init();
    }
}
