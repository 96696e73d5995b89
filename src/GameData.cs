/*
 * Holds the game's display name and version string as compile-time constants.
 */
using UnityEngine;


public class GameData : MonoBehaviour
{
    public const string NAME = "GRASS CUTTER";
    public const string VERSION = "1.0.0";
}
