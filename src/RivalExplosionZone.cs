/*
 * Trigger zone that harms whatever enters it during play. Grass cutters crash with energyDamage,
 * destructible objects take numDamage, and objects tagged "Shit" get a shock wave. Awake narrows
 * the box collider to a 0.75 by 0.75 footprint and keeps its height.
 */
using UnityEngine;

public class RivalExplosionZone : MonoBehaviour
{
    [SerializeField]
    private float delayToFiled = 1f;
    [SerializeField]
    private sbyte numDamage = 3;
    [SerializeField]
    private float energyDamage = 0.1f;

    private void Awake()
    {
        Vector3 size;

        var myBoxCollider = GetComponent<BoxCollider>();
        if (myBoxCollider != null)
        {
            size = myBoxCollider.size;
            // Only x and z are changed; the height of the collider stays as set.
            size.x = size.z = 0.75f;
            myBoxCollider.size = size;
        }
    }

    void OnTriggerEnter(Collider other)
    {
        if (PauseGame.Paused || !Game.PlayState)
        {
            return;
        }

        switch (other.tag)
        {
            case "GrassCutter":
            case "NotDestructibleDynamicalObj":
                // The zone ignores its own object.
                if (gameObject.Equals(other.gameObject))
                {
                    break;
                }

                activate(other.gameObject);
                break;
            case "DestructibleStaticObj":
            case "DestructibleDynamicalObj":
                // Expects every object with these tags to have a DestructibleStaticObj component.
                DestructibleStaticObj ds = other.GetComponent<DestructibleStaticObj>();
                ds.Damage(numDamage);
                break;
            case "Shit":
                ShitAnimal shit = other.GetComponent<ShitAnimal>();
                shit.ActivateShockWave();
                break;
        }
    }

    private void activate(GameObject subject)
    {
        // Only objects with a GrassCutter component react; other objects with these tags are left
        // alone.
        GrassCutter gm = subject.gameObject.GetComponent<GrassCutter>();
        if (gm != null)
        {
            gm.crash(energyDamage);
            return;
        }
    }
}
