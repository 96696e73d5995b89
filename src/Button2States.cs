/*
 * Shows one of two visual states by switching a pair of main objects and two lists of extra
 * objects in opposite directions, and remembers which state was chosen.
 */
using UnityEngine;

public class Button2States : MonoBehaviour
{
	[SerializeField]
	GameObject blockState, unblockState;
	[SerializeField]
	GameObject[] blockStateAdditionalElements, unblockAdditionalElements;

	private bool block;

	public void SetState(bool block) {
		this.block = block;
		blockState.SetActive(block);
		unblockState.SetActive(!block);
		foreach (var g in blockStateAdditionalElements) {
			g.SetActive(block);
		}
		foreach (var g in unblockAdditionalElements) {
			g.SetActive(!block);
		}
	}

	public bool IsBlocking() {
		return block;
	}
}
