/*
 * Keeps a pig busy after "startGame" with random bathing, jumping or walking to its next waypoint,
 * and runs a grass effect during each. Bathing and jumping hand livenUp to the chosen animator,
 * while walking calls it at the end, so each action leads to the next choice.
 */
using UnityEngine;
using System.Collections;
using Random = UnityEngine.Random;
using Utils;

public class Pig: MonoBehaviour {
    public GameObject body;
    public Transform[] pointsWay;
    private AnimationAnimalAround bathingAnim;
    private AnimationAnimalAround jumpAnim;
    private AnimalAnimator goingAnim;
    public SpEffectGrassCut spEffect;
    private GoingUtil goingUtil;

    private int indexWay;
    public float velocity = 1;
    public byte minNumJump = 2;
    public byte maxNumJump = 4;
    public byte minNumBathing = 4;
    public byte maxNumBathing = 8;
    public float minDelayToAnim = 2;
    public float maxDelayToAnim = 10;

    private float delayToAnim {
        get {
            return Random.Range(minDelayToAnim, maxDelayToAnim);
        }
    }

    private void Awake() {
        EventManager.AddEventListener("startGame",livenUp);
        goingUtil = gameObject.AddComponent<GoingUtil>();
        initAnimators();
    }

    private void initAnimators() {
        var animators = GetComponentsInChildren<AnimationAnimalAround>();
        // Children are matched by animation type; if several share a type, the last one found is
        // kept.
        foreach (var anim in animators)
        switch (anim.typeAnim) {
            case AnimationAnimalAround.TypeAnimtions.Wiggle:
                bathingAnim = anim;
                break;
            case AnimationAnimalAround.TypeAnimtions.Jump:
                jumpAnim = anim;
                break;
        }
        goingAnim = GetComponentInChildren<AnimalAnimator>();
    }


    private void livenUp() {
        EventManager.RemoveEventListener("startGame",livenUp);
        // Integer Random.Range excludes its top value, so without waypoints only bathing and
        // jumping can be chosen.
        var arrayLen = pointsWay.Length > 0 ? 3 : 2;
        var randomChoise = Random.Range(0, arrayLen);
        if (randomChoise == 0) bathing();
        else if (randomChoise == 1) jump();
        else if (randomChoise == 2) StartCoroutine(goWay());
        else Debug.LogError("No request action!");
    }

    private void bathing() {
        playAnim(bathingAnim, minNumBathing, maxNumBathing);
    }

    private void jump() {
        playAnim(jumpAnim, minNumJump, maxNumJump);
    }

    private void playAnim(AnimationAnimalAround animator, int minNumCycle, int maxNumCycle) {
        // The upper bound is excluded here too, so bathing with bounds 4 and 8 runs 4 to 7 cycles.
        var numAnim = Random.Range(minNumCycle, maxNumCycle);
        animator.startAnimate(numAnim, livenUp,  delayToAnim);
        spEffect.push();
        // The effect is switched off after the full run; for example, 5 cycles of 0.6 s each give
        // 3 s.
        var animationTime = numAnim * animator.timeAnimation;
        Invoke("disableSpecialEffect",animationTime);
    }
    private void disableSpecialEffect() {
        spEffect.disable();
    }

    private IEnumerator goWay() {
        spEffect.push();
        goingAnim.startAnimate();
        var time = goingUtil.Move(transform, pointsWay[indexWay].position, velocity, false);
        indexWay++;
        if (indexWay >= pointsWay.Length) indexWay = 0;
        yield return new WaitForSeconds(time);
        goingAnim.stopAnimate();
        // The effect stays on through the walk, the end of the animation and the extra random
        // pause.
        yield return new WaitForSeconds(goingAnim.timeAnimation+delayToAnim);
        spEffect.disable();
        livenUp();
    }
}
