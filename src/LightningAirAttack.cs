/*
 * Shows one lightning bolt between two movable end points, plus a shockwave explosion. It destroys
 * its whole object when the shockwave reports completion. Enabling the object starts the bolt, and
 * callers place the ends and shockwave and trigger the explosion.
 */
using UnityEngine;
using DigitalRuby.ThunderAndLightning;
using Utils.Delegates;

public class LightningAirAttack : MonoBehaviour
{
    [SerializeField]
    private LightningBoltPrefabScriptBase lightning;

    [SerializeField]
    private Shockwave shockwave;
    [SerializeField]
    private Transform startPoint, endPoint;
    [SerializeField]
    private float minTimeLife = 0.1f, maxTimeLife = 0.5f;

    void Awake()
    {
        shockwave.AddListenerComplete(CompleteExplosion);
    }

    void OnEnable()
    {
        StartLighing();
    }

    internal void StartLighing()
    {
        lightning.ManualMode = true;
        // Bolt lifetime is random between minTimeLife and maxTimeLife: 0.1 to 0.5 s unless set in
        // the inspector.
        lightning.AutomaticModeSeconds = Random.Range(minTimeLife, maxTimeLife);
        lightning.gameObject.SetActive(true);
    }

    public void ActivateExplosion()
    {
        shockwave.gameObject.SetActive(true);
    }

    public void ResetPositionShockWave()
    {
        // Moves the shockwave over the end point horizontally, keeping its own height.
        shockwave.transform.position = new Vector3(endPoint.position.x, shockwave.transform.position.y, endPoint.position.z);
    }

    public void CompleteExplosion()
    {
        Destroy(gameObject);
    }

    public void SetStartParent(Transform parent)
    {
        startPoint.parent = parent;
    }

    public void SetStartPosition(Vector3 pos)
    {
        startPoint.position = pos;
    }

    public void SetEndParent(Transform parent)
    {
        endPoint.parent = parent;
    }

    public void SetEndPosition(Vector3 pos)
    {
        endPoint.position = pos;       
    }
}
