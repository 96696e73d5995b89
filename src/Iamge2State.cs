/*
 * Shows one of two objects, the enabled one or the disabled one, and remembers the last choice for
 * the Enabled property.
 */
using UnityEngine;
using UnityEngine.UI;

public class Iamge2State : MonoBehaviour
{
    [SerializeField]
    GameObject enableState;

    [SerializeField]
    GameObject disableState;

    bool enabledState;

    void Awake()
    {
        // The starting state comes only from whether enableState is active in the hierarchy at
        // Awake; disableState is not checked.
        enabledState = enableState.activeInHierarchy;
    }

    public void SetState(bool enable)
    {
        if(enable)
        {
            Enable();
        }
        else
        {
            Disable();
        }
    }

    public void Enable()
    {
        enabledState = true;
        enableState.SetActive(true);
        disableState.SetActive(false);
    }
    public void Disable()
    {
        enabledState = false;
        enableState.SetActive(false);
        disableState.SetActive(true);
    }

    public bool Enabled
    {
        get
        {
            return enabledState;
        }
    }
}
