/*
 * Level element whose type string is set to "Sand" before the base init runs.
 */
using UnityEngine;

public class Sand : IGameElement {

	void Start () {
		type = "Sand";
		init ();
	}

}
