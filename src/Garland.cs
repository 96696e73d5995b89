/*
 * Lights one lamp at a time in a repeating cycle, starting from a random lamp and moving on every
 * half second while the object stays active. The cycle runs as a coroutine that starts on enable
 * and stops on disable.
 */
using UnityEngine;
using System.Collections;

public class Garland : MonoBehaviour
{
    [SerializeField]
    GameObject[] lamps;

    const float DELAY = 0.5f;

    Coroutine coroutine;

    void OnEnable()
    {
        coroutine = StartCoroutine(SwitchLamps());
    }

    void OnDisable()
    {
        if (coroutine != null) {
            StopCoroutine(coroutine);
        }
    }

    IEnumerator SwitchLamps()
    {
        WaitForSeconds wait = new WaitForSeconds(DELAY);
        // Integer Random.Range excludes its upper bound, so the start index is valid for any
        // non-empty array.
        int indexLamp = Random.Range(0, lamps.Length);
        while (gameObject != null && gameObject.activeInHierarchy)
        {
            foreach (var lamp in lamps)
            {
                lamp.SetActive(false);
            }
            lamps[indexLamp].SetActive(true);
            yield return wait;
            indexLamp++;
            if (indexLamp >= lamps.Length)
            {
                indexLamp = 0;
            }
        }
    }
}
