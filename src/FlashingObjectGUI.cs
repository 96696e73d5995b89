/*
 * Drives an Animator with two triggers: Flash fires only while this object is active, and Empty
 * fires unconditionally.
 */
using UnityEngine;

public class FlashingObjectGUI : MonoBehaviour {
	[SerializeField]Animator animator;
	
	public void PlayAnimation () {
    	if(!gameObject.activeSelf) {
    	    return;
    	}
    	animator.SetTrigger("Flash");
	}
	
	public void StopAnimation () {
        animator.SetTrigger("Empty");
	}
}
