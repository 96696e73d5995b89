/*
 * Level element whose type string is set to "Stone" before the base init runs.
 */
using UnityEngine;

public class Stone : IGameElement {

	void Start () {
		type = "Stone";
		init ();
	}

}
