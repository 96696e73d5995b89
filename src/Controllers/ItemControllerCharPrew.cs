/*
 * Adds no behaviour: the component declares no fields or methods.
 */
using UnityEngine;

namespace Controllers{
	public class ItemControllerCharPrew : MonoBehaviour {
	}
}
