/*
 * Destroys itself on touching a GrassCutter or a Rival, damaging the rival by damage first.
 * Destruction deals its DestructibleStaticObj damage equal to GetNumHitPoints.
 */
using UnityEngine;

public class Quadrocopter : MonoBehaviour
{
    DestructibleStaticObj destructible;

    [SerializeField]
    sbyte damage = 1;

    private void Awake()
    {
        destructible = GetComponent<DestructibleStaticObj>();
    }

    private void OnTriggerEnter(Collider other)
    {
        switch (other.tag)
        {
            case "GrassCutter":
                DestroyQuadrocopter();
                break;

            case "Rival":
                other.GetComponent<Rival>().Damage(damage,false);
                DestroyQuadrocopter();
                break;
        }
    }

    void DestroyQuadrocopter()
    {
        destructible.Damage(destructible.GetNumHitPoints());
    }
}
