/*
 * Makes a shine flash by moving the material's _alphaShine between zero and the inspector alpha.
 * It changes by a twentieth of that alpha each physics tick and holds for 20 ticks at each end.
 */
using UnityEngine;

public class AnimationShineFlashing : MonoBehaviour {

    [SerializeField]
    private MeshRenderer meshRenderer;
    [SerializeField]
    private float alpha = 1;

    private float maxAlpha = 1;

    private float 
        STEP = 0.025f,
        step;

    private byte numSteps;
    private bool pause;


    void Awake() {
        maxAlpha = alpha;
        step = STEP = alpha / 20;
    }


    void FixedUpdate() {
        if ( pause ) {
            numSteps++;
            // numSteps counts the held ticks; at 20 the ramp resumes.
            if ( numSteps == 20 ) {
                pause = false;
                numSteps = 0;
            }
            return;
        }
            
        alpha += step;
        if ( alpha <= 0 ) {
            step = STEP;
            pause = true;
        } else if ( alpha >= maxAlpha ) {
            step = -STEP;
            pause = true;
        }
        meshRenderer. material. SetFloat( "_alphaShine", alpha );
    }
}
