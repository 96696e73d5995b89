/*
 * Base for guns. While its object is active, it listens for the drone gun command and calls Fire,
 * which does nothing here. Activate and Deactivate toggle the object and with it the subscription.
 */
using UnityEngine;
using Utils.Delegates;
using Controls;

public class IGun : MonoBehaviour {

    private void ActiveUsingListener()
    {
        ControlManager.AddListener(ControlManager.CommandType.useDroneGun, Fire);

    }

    private void DeactivateUsing()
    {
        ControlManager.RemoveListener(ControlManager.CommandType.useDroneGun, Fire);
    }

    public virtual void Fire()
    {

    }

    public void Activate()
    {
        gameObject.SetActive(true);
    }

    public void Deactivate()
    {
        gameObject.SetActive(false);
    }

    private void OnEnable()
    {
        ActiveUsingListener();
    }

    private void OnDisable()
    {
        DeactivateUsing();
    }
}
