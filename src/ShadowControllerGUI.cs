/*
 * Shadow on/off toggle. On each enable the two icons mirror AppConfigurator.shadowEnabled. enable
 * and disable change the quality mode, swap the icons, then select the icon now shown.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using MyGUI.Controllers;

public class ShadowControllerGUI : MonoBehaviour
{
    public ItemGUI shadowEnabledIco;
    public ItemGUI shadowDisabledIco;

    void OnEnable()
    {
        setState();
    }

    void setState()
    {
        bool shadowEnabled = AppConfigurator.shadowEnabled;
        shadowEnabledIco.gameObject.SetActive(shadowEnabled);
        shadowDisabledIco.gameObject.SetActive(!shadowEnabled);
    }

    IEnumerator selectState(ItemGUI shadowItem)
    {
        // Waits for the end of the frame so the selection runs after setState has swapped which
        // icon is active.
        yield return new WaitForEndOfFrame();
        shadowItem.selectThisItem();
    }

    public void enable()
    {
        AppConfigurator.SetQualityMode(AppConfigurator.ShadowMode.enable);
        setState();

        StartCoroutine(selectState(shadowEnabledIco));
    }

    public void disable()
    {
        AppConfigurator.SetQualityMode(AppConfigurator.ShadowMode.disable);
        setState();
        StartCoroutine(selectState(shadowDisabledIco));
    }

}
