/*
 * Holds two serialized integer coordinates; its Awake does nothing with them.
 */
using UnityEngine;

public class ItemCorrectorCoods : MonoBehaviour {
	[SerializeField]int x;
	[SerializeField]int y;
	
	void Awake () {
	}
}
