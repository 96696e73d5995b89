/*
 * Registers this object's grid cell with LevelDataController as a thorn exception on start.
 */
using UnityEngine;

public class ThornsException : MonoBehaviour
{
    private void Start()
    {
        LevelDataController.RegisterExceptionsThorn(Modules.Point.GetPoint(transform));
    }
}
