/*
 * Spike trap that claims its grid cell while raised. Activate takes a random free thorn position,
 * and ActivateToPos takes a given one and arms auto-deactivation. Either way the cell is
 * registered as "Thorns" and the activate animation plays. EnableCollider turns the collider on
 * and starts the timer when armed. Deactivate frees the cell, disables the collider and plays the
 * deactivate animation, and Hide deactivates the object and returns it to its pool.
 */
using Modules;
using UnityEngine;
using GameControllers;
using System.Collections;

public class Thorns : MonoBehaviour
{
    Animator animator;
    [SerializeField]
    BoxCollider boxCollider;

    [SerializeField]
    float energyDamage = 0.1f;

    bool _activeState;

    bool autoDeactivate;

    WaitForSeconds waitDeactivate;
    /// <summary>
    /// Starts at -1 so the first ActivateToPos always builds waitDeactivate; later calls with the
    /// same duration, e.g. repeated 2-second spawns, reuse that instance.
    /// </summary>
    float delayToDectivate = -1;

    private void Awake()
    {
        animator = GetComponent<Animator>();
    }

    Point point
    {
        get { return Point.GetPoint(transform); }
    }

    public void Activate()
    {
        Activate(LevelDataController.GetRandomFreePosForThorn());
    }

    public bool activeState
    {
        get { return _activeState; }
    }

    void Activate(Vector3 pos)
    {
        // Cleared so a plain Activate is not auto-deactivated by an earlier ActivateToPos.
        autoDeactivate = false;
        _activeState = true;
        transform.position = pos;
        LevelDataController.RegisterCell(point, "Thorns");
        gameObject.SetActive(true);
        animator.SetTrigger("Activate");
    }

    public void ActivateToPos(Vector3 pos, float timeToDeactivate)
    {
        Activate(pos);
        autoDeactivate = true;

        if (delayToDectivate != timeToDeactivate)
        {
            waitDeactivate = new WaitForSeconds(timeToDeactivate);
        }
        delayToDectivate = timeToDeactivate;
    }

    public void EnableCollider()
    {
        boxCollider.enabled = true;

        // The timer counts from when the collider comes on, not from activation.
        if (autoDeactivate)
            StartCoroutine(DectivateIenum());
    }

    IEnumerator DectivateIenum()
    {
        yield return waitDeactivate;
        Deactivate();
    }

    /// <summary>
    /// Runs once per activation, so a shielded hit or an early knock-down followed by the timer
    /// does not hand the cell back twice.
    /// </summary>
    public void Deactivate()
    {
        if (!_activeState)
            return;
        // The cell comes from the current position, so it matches the one Activate registered only
        // while the thorn has not moved.
        Point point = this.point;

        LevelDataController.SetFreeCell(point, "Thorns");
        LevelDataController.ComebackPointFromThron(point);
        boxCollider.enabled = false;
        animator.SetTrigger("Deactivate");
        _activeState = false;
    }

    public void Hide()
    {
        gameObject.SetActive(false);

        if (GetComponent<ObjectAddedInPool>() != null)
            GetComponent<ObjectAddedInPool>().destroy();
    }

    private void OnTriggerEnter(Collider other)
    {
        switch (other.tag)
        {
            case "GrassCutter":
                DestroyObj(other.transform);
                Deactivate();
                break;

            // Shots, lasers and explosions knock the thorn down without taking any damage
            // themselves.
            case "BulletDroneGun":
            case "Laser":
            case "Explosion":
                Deactivate();
                break;
        }
    }

    void DestroyObj(Transform subject)
    {
        GrassCutter cutter = subject.GetComponent<GrassCutter>();
        if (cutter != null)
        {
            // With any of these shields on, the thorn drops first; the cutter still takes the
            // crash below.
            if (cutter.forceFieldEnabled || cutter.forceFieldBlueEnabled || cutter.invulnerabilityAdditionalSettings)
            {
                Deactivate();
            }

            cutter.audioController.playDriftwood();            
            cutter.crash(energyDamage);
        }
    }
}
