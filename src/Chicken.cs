/*
 * Makes a chicken alternate between pecking and walking to its next waypoint, starting from a
 * random choice once "startGame" fires. Each action coroutine ends by calling animate again, so
 * the cycle goes on for as long as the coroutines run.
 */
using UnityEngine;
using System.Collections;
using Random = UnityEngine.Random;

public class Chicken: MonoBehaviour {
    public AnimalAnimator  goingAnim;
    public Transform[] pointsWay;
    private int indexWay;

    private Animator animator;
    private bool isPeck;
    public Transform chickenBody;
    private Vector3 defaultPosBody;
    private Quaternion defaultRotFoots; 
    private GoingUtil goingUtil;
    public float velocity = 1;
    private float minDelayToAnim = 1;
    private float maxDelayToAnim = 4;

    private float delayToAnim {
        get {
            return Random.Range(minDelayToAnim, maxDelayToAnim);
        }
    }

    private void Awake() {
        EventManager.AddEventListener("startGame",animate);
        // The rest pose is saved so that each peck can end by restoring it.
        defaultPosBody = chickenBody.transform.localPosition;
        defaultRotFoots = chickenBody.transform.localRotation;
        animator = GetComponentInChildren<Animator>();
        animator.enabled = false;
        goingUtil = gameObject.AddComponent<GoingUtil>();
        isPeck = Random.value > 0.5f;
    }

    
    private void animate() {
        // Later calls come from the coroutines, so the event only ever starts the first action.
        EventManager.RemoveEventListener("startGame",animate);
        if(isPeck)
            StartCoroutine(peck());
        else                    
            StartCoroutine(goWay());
        isPeck = !isPeck;
    }
    private IEnumerator peck() {
        // The Animator runs only for a random 1 to 4 s and is then switched off.
        animator.enabled = true;
        yield return new WaitForSeconds(delayToAnim);
        animator.enabled = false;
        chickenBody.transform.localPosition = defaultPosBody;
        chickenBody.transform.localRotation = defaultRotFoots;
        animate();
    }
    private IEnumerator goWay() {
        goingAnim.startAnimate();
        var time = goingUtil.Move(transform, pointsWay[indexWay].position, velocity, false);
        indexWay++;
        // The waypoint index wraps, so with 3 points the walks visit 0, 1, 2, then 0 again.
        if (indexWay >= pointsWay.Length) indexWay = 0;
        yield return new WaitForSeconds(time);
        goingAnim.stopAnimate();
        // Waits for the walk animation to finish before zeroing its local pose.
        yield return new WaitForSeconds(goingAnim.timeAnimation);
        goingAnim.transform.localRotation = Quaternion.Euler(Vector3.zero); 
        goingAnim.transform.localPosition = Vector3.zero;
        animate();
    }
}
