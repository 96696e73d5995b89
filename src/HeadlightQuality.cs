/*
 * Turns the attached Light on only in SimpleLight quality mode, checking again on enable, on
 * disable, and on every changeQuality event while enabled.
 */
using UnityEngine;

public class HeadlightQuality : MonoBehaviour
{
	private Light light;

	void Awake()
	{
		// A Light is required on the same object; setQuality uses it without a null check.
		light = GetComponent<Light>();
	}

	void OnEnable()
	{
		setQuality();
		EventManager.AddEventListener("changeQuality", setQuality);
	}

	void OnDisable()
	{
		setQuality();
		EventManager.RemoveEventListener("changeQuality", setQuality);
	}

	void OnDestroy()
	{
		EventManager.RemoveEventListener("changeQuality", setQuality);
	}

	void setQuality()
	{
        AppConfigurator.ShadowMode mode = AppConfigurator.GetQualityMode();

        if (mode == AppConfigurator.ShadowMode.SimpleLight)
        {
            light.enabled = true;
        }
        else
        {
            light.enabled = false;
        }
	}
}
