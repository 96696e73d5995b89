/*
 * Countdown label for the atomic bomb button: it listens for atomic_bomb_boom while enabled. Its
 * coroutine shows 5 down to 1, one per real-time second, then calls setNormState.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class ButtonAtomicBomb : MonoBehaviour
{
    [SerializeField]
    Text label;
    WaitForSecondsRealtime waitSec;
    WaitForSeconds wait01Sec;

    void Awake()
    {
        waitSec = new WaitForSecondsRealtime(1);
        wait01Sec = new WaitForSeconds(0.1f);

        setNormState();
    }

    void OnEnable()
    {
        EventManager.AddEventListener("atomic_bomb_boom", activateBoom);
    }

    void activateBoom()
    {
        if (!gameObject.activeInHierarchy)
        {
            return;
        }
    }

    IEnumerator startCoundowner()
    {
        int numSec = 5;


        while (numSec > 0 && gameObject != null)
        {
            // While Time.timeScale is 0 the count does not tick; the loop waits and checks again.
            if (Time.timeScale > 0)
            {
                updateInfo(numSec);

                // The cached wait object is reset before each reuse so that it waits a full second
                // again.
                waitSec.Reset();
                yield return waitSec;
                numSec--;
            }
            else
            {
                yield return wait01Sec;
            }
        }

        setNormState();
    }

    void setNormState()
    {
    }


    void OnDisable()
    {
        EventManager.RemoveEventListener("atomic_bomb_boom", activateBoom);
        setNormState();
    }

    void updateInfo(int numSec)
    {
        // Pads the number to two digits, so 5 shows as 05 and 12 stays 12.
        label.text = numSec < 10 ? "0" + numSec.ToString() : numSec.ToString();
    }
}
