/*
 * Lets a control command detonate the bomb. The bomb subscribes to the grass-cutter command while
 * it is enabled. The first command unsubscribes it and starts Explode, which hides the body, shows
 * the explosion, sends a camera-shake event and, if enabled, the event that turns on the mower's
 * additional settings. Three seconds later the bomb destroys itself.
 */
using UnityEngine;
using Utils.Delegates;
using Controls;

public class BombWithManualDetonate : MonoBehaviour
{
    [SerializeField]
    private GameObject body;
    [SerializeField]
    private GameObject explosion;
    [SerializeField]
    private bool isAddtitionalSettingsGC = true;

    private void OnEnable()
    {
        // Listening starts each time the object is enabled and is dropped in OnDisable, so a
        // disabled bomb ignores the command.
        ControlManager.AddListener(ControlManager.CommandType.useAdditionalOpportunityGrassCutter, Activate);
    }

    void Activate()
    {
        // Unsubscribing first means a repeated command cannot start a second Explode coroutine on
        // the same bomb.
        ControlManager.RemoveListener(ControlManager.CommandType.useAdditionalOpportunityGrassCutter, Activate);
        StartCoroutine(Explode());
    }
    System.Collections.IEnumerator Explode()
    {
        body.SetActive(false);
        explosion.SetActive(true);
        EventManager.DispatchEvent("cameraShake");
        // Enables the mower's additional settings only when this bomb is set to.
        if (isAddtitionalSettingsGC)
            EventManager.DispatchEvent(GrassCutterAddiotionalSettings.ACTIVATE_ADDITIONAL_SETTINGS);
        // The explosion stays visible for three seconds before this GameObject is destroyed.
        yield return new WaitForSeconds(3);
        if (gameObject != null)
            Destroy(gameObject);
    }

    private void OnDisable()
    {
        ControlManager.RemoveListener(ControlManager.CommandType.useAdditionalOpportunityGrassCutter, Activate);
    }
}
