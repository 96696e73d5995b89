/*
 * Declares an empty MonoBehaviour with no fields or methods.
 */
using Controls;
using UnityEngine;
using Utils.Delegates;

public class ResourceManager : MonoBehaviour {

}
