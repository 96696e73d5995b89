/*
 * Drives a boss that stops at each walk point and raises a fixed set of thorns across the level
 * before walking on. Awake builds numThorns inactive thorns from a resource prefab and hooks
 * Action to AnimalWalking's reached-point listener. Action pauses walking and rotates the boss.
 * When the rotation finishes, StartAction clears leftover thorns and starts sound, particles and
 * the attack animation. ActivateThorns then raises every thorn, waits, lowers them, and
 * ContinueWalk resumes movement.
 */
using System.Collections;
using UnityEngine;
using Utils;

public class BossBigMongrass : MonoBehaviour
{        
    private AnimalWalking animalWalking;
    private Thorns[] thorns;

    /// <summary>
    /// Stored as a byte, so at most 255 thorns; the loop counter in InitThorns is a byte too.
    /// </summary>
    [SerializeField] private byte numThorns = 50;
    [SerializeField] private Animator animator;
    [SerializeField] private ParticleSystem particleSystem;

    [SerializeField] private GameObject soundEarthquake;

    //--------------------Waits----------------------

    private WaitForSeconds wait1Seconds;
    private WaitForSeconds wait2Seconds;
    private WaitForSeconds wait3Seconds;

    private void Awake()
    {
        wait1Seconds = new WaitForSeconds(1);
        wait2Seconds = new WaitForSeconds(2);
        wait3Seconds = new WaitForSeconds(3);

        particleSystem.Stop();

        animalWalking = GetComponent<AnimalWalking>();
        animalWalking.AddReachedPoinListener(Action);

        InitThorns();
        // Moving the particles up to the boss's parent lets them stay where StartAction puts them
        // while the boss walks away.
        particleSystem.transform.parent = transform.parent;
    }

    IEnumerator Start()
    {
        // The thorn positions are prepared one second after the first frame, not in Awake.
        yield return wait1Seconds;
        LevelDataController.InitPosForThorn();
    }

    private void InitThorns()
    {
        thorns = new Thorns[numThorns];

        Thorns exampleThorns = Resources.Load<Thorns>("GameElements/Rivals/AdditionalElements/Thorns");
        for (byte i = 0; i < numThorns; i++)
        {
            thorns[i] = Instantiate(exampleThorns);
            thorns[i].gameObject.SetActive(false);
        }
    }

    private void Action()
    {
        animalWalking.pause();

        // StartAction runs only after the 90-degree turn over one second completes.
        ObjectTransformer.RotateTo(transform, 90, 1, StartAction);
    }

    private void StartAction()
    {
        foreach (Thorns thorn in thorns)
        {
            if (thorn.activeState)
                thorn.Deactivate();
        }

        // Cancels an earlier ActivateThorns run if the boss reaches another point before that run
        // ended.
        StopAllCoroutines();

        soundEarthquake.SetActive(true);

        particleSystem.transform.position = transform.position;
        particleSystem.Play();

        animator.SetTrigger("Action");

        if (gameObject.activeInHierarchy)
            StartCoroutine(ActivateThorns());
    }

    IEnumerator ActivateThorns()
    {
        // Two seconds pass before the camera shake and the thorns, which the animation and
        // particles fill.
        yield return wait2Seconds;
        EventManager.DispatchEvent("cameraShakeBossMongrass");

        if (gameObject.activeInHierarchy)
            foreach (Thorns thorn in thorns)
            {
                thorn.Activate();
            }

        yield return wait3Seconds;

        // While play is stopped the thorns stay up, and the state is checked again once per
        // second.
        while (!Game.PlayState)
        {
            yield return wait1Seconds;
        }

        if (gameObject.activeInHierarchy)
            foreach (Thorns thorn in thorns)
            {
                thorn.Deactivate();
            }

        if(Game.PlayState)
            ContinueWalk();
    }

    private void OnEnable()
    {
        // Re-enabling the boss during a started game resumes walking, because OnDisable killed the
        // attack coroutine before it could do so.
        if (Game.PlayState && Game.Started)
            ContinueWalk();
    }

    private void OnDisable()
    {
        StopAllCoroutines();
    }

    private void ContinueWalk()
    {
        if (!gameObject.activeSelf)
            return;

        soundEarthquake.SetActive(false);
        particleSystem.Stop();
        animator.SetTrigger("Walk");
        animalWalking.continiueMoving();
    }
}
