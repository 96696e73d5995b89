/*
 * Shows a text label and plays one of four direction triggers, chosen by the serialized vector
 * field; Hide deactivates the object.
 */
using UnityEngine;
using UnityEngine.UI;

public class HintMovingLabel : MonoBehaviour {

	[SerializeField]Text label;
	[SerializeField]VectorMovingHint vector;
	[SerializeField]Animator animator;

	enum VectorMovingHint {
		up = 0,
		down = 1,
		right = 2,
		left = 3
	}

	public void Show(string value){
		label.text=value;
		gameObject.SetActive(true);
		// Each enum value maps to the trigger with the same name, capitalised; vector is set in
		// the Inspector.
		switch(vector){	
			case VectorMovingHint.down:
				animator.SetTrigger("Down");
			break;
			case VectorMovingHint.up:
				animator.SetTrigger("Up");
			break;
			case VectorMovingHint.right:
				animator.SetTrigger("Right");
			break;
			case VectorMovingHint.left:
				animator.SetTrigger("Left");
			break;
		}
	}
	void OnDisable()
    {
         gameObject.SetActive(false);
    }
    public void Hide(){
    	gameObject.SetActive(false);
    }
}
