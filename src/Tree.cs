/*
 * Level element whose type string is set to "Tree" before the base init runs.
 */
using UnityEngine;

public class Tree : IGameElement {

	void Start () {
		type = "Tree";
		init ();
	}

}
