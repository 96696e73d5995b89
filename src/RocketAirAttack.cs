/*
 * Plays a shockwave explosion on demand and destroys its own object once the shockwave reports
 * completion.
 */
using UnityEngine;
using Utils.Delegates;

public class RocketAirAttack : MonoBehaviour
{
    [SerializeField]
    private Shockwave shockwave;

    void Awake()
    {
        shockwave.AddListenerComplete(CompleteExplosion);
    }

    public void ActivateExplosion()
    {
        shockwave.gameObject.SetActive(true);
    }

    public void CompleteExplosion()
    {
        Destroy(gameObject);
    }

}
