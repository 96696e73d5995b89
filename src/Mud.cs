/*
 * Mud cell that registers as "Mud" unless noRegister is set, and shrinks its box collider to a
 * fixed small size unless skipCorrectCollider is set. The splash prefab and its single instance
 * are static, so all Mud share one splash object; sprayEffect moves it here and enables it, and
 * DisableSprayEffect hides it.
 */
using UnityEngine;

public class Mud : IGameElement
{
    static GameObject SprayEx;
    static GameObject Spray;

    static readonly Vector3 SIZE_COLLIDER = new Vector3(0.15f, 0.1f, 0.15f);

    [SerializeField]
    bool skipCorrectCollider;

    [SerializeField]
    bool noRegister = false;

    private void Awake()
    {
        if (SprayEx == null)
        {
            SprayEx = Resources.Load<GameObject>("SpecialEffects/SpEffectMud");
        }

        // Only the first Mud to wake creates the shared splash.
        if (Spray == null)
        {
            Spray = Instantiate(SprayEx);
            Spray.SetActive(false);
        }

        if (!skipCorrectCollider)
        {
            CorrectCollider();
        }
    }

    void CorrectCollider()
    {
        BoxCollider collider = GetComponent<BoxCollider>();
        collider.size = SIZE_COLLIDER;
    }

    void Start ()
    {
        type = "Mud";

        if (!noRegister)
            init();
    }

    public void sprayEffect()
    {
        Spray.transform.position = transform.position;
        Spray.SetActive(true);
    }

    public void DisableSprayEffect()
    {
        Spray.SetActive(false);
    }
}
