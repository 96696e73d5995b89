/*
 * Keeps a removed object hidden while a countdown runs, then brings it back. startTimeToRespawn
 * hides the object, moves it to pointReinc if set, places this timer at it, and starts countdown,
 * which shows the seconds left and counts only while play runs and time is not frozen. respawn
 * then hides the timer and reactivates the object unless notRespawned is set or the stars are
 * completed. InitTimeToResp sets the duration and shows one body chosen by the monster name.
 */
using GameControllers;
using System;
using System.Collections;
using UnityEngine;

public class RespawnTimer : MonoBehaviour
{
    [SerializeField]
    private TextMesh label;

    /// <summary>
    /// When false, OnEnable starts the countdown for respawnObject itself and the countdown keeps
    /// running outside of play.
    /// </summary>
    public bool usedInGame = true;

    [SerializeField]
    private GameObject respawnObject;

    private bool _enableState;
    public bool enableState { get { return _enableState; } }

    private byte numSecToResp = 5;

    public bool notRespawned;

    [SerializeField]
    private GameObject bodyNormal;
    [SerializeField]
    private GameObject bodyBig;
    [SerializeField]
    private GameObject bodyBrown;
    [SerializeField]
    private GameObject bodyWhite;
    [SerializeField]
    private GameObject bodyRed;
    [SerializeField]
    private GameObject bodyGray;

    private Transform pointReinc;

    private WaitForSeconds waitSecond;
    private WaitForSeconds wait01Second;

    private void Awake()
    {
        waitSecond = new WaitForSeconds(1);
        wait01Second = new WaitForSeconds(0.1f);
    }

    private void OnEnable()
    {
        if (usedInGame)
            return;

        startTimeToRespawn(respawnObject);
    }

    public void InitTimeToResp(byte sec, string nameMonster)
    {
        numSecToResp = sec;

        bodyNormal.SetActive(false);
        bodyBig.SetActive(false);
        bodyBrown.SetActive(false);
        bodyWhite.SetActive(false);
        bodyRed.SetActive(false);
        bodyGray.SetActive(false);

        // The first matching name wins, e.g. a name with both "Robot" and "Devil" gets the gray
        // body; unmatched names get the normal one.
        if (nameMonster.Contains("GrassMonsterBig") || nameMonster.Contains("GrassMosterBoxerBig") || nameMonster.Contains("GrassMosterSpittleBoss"))
        {
            bodyBig.SetActive(true);
        }
        else if (nameMonster.Contains("Robot") || nameMonster.Contains("Terminator"))
        {
            bodyGray.SetActive(true);
        }
        else if (nameMonster.Contains("CookiesMan"))
        {
            bodyBrown.SetActive(true);
        }
        else if (nameMonster.Contains("MarshmallowMan"))
        {
            bodyWhite.SetActive(true);
        }
        else if (nameMonster.Contains("Devil"))
        {
            bodyRed.SetActive(true);
        }
        else
        {
            bodyNormal.SetActive(true);
        }
    }

    public void startTimeToRespawn(GameObject respawnObj)
    {
        respawnObj.SetActive(false);
        _enableState = true;

        respawnObject = respawnObj;

        if (pointReinc != null)
        {
            respawnObj.transform.position = pointReinc.position;
        }
        Vector3 pos = respawnObj.transform.position;
        // The timer keeps its own height and takes only the object's x and z.
        pos.y = transform.position.y;
        transform.position = pos;

        gameObject.SetActive(true);

        // Once the stars are completed the label is hidden and no countdown starts, so the object
        // stays hidden.
        if (GrassController.StarsCompleted)
        {
            label.gameObject.SetActive(false);
        }
        else
        {
            StartCoroutine(countdown(numSecToResp));
        }
    }

    public void setPointReinc(Transform _pointReinc)
    {
        pointReinc = _pointReinc;
    }

    private IEnumerator countdown(int numSec)
    {
        while (numSec > 0 && gameObject != null)
        {
            // Outside of play the count is held and checked again each second.
            if (!Game.PlayState && usedInGame)
            {
                yield return waitSecond;
                continue;
            }
            // A zero timeScale holds the count without touching the label.
            if (Time.timeScale > 0)
            {
                updateInfo(numSec);
                yield return waitSecond;
                // The label shows the value before the decrement, so a 5-second timer shows 05
                // down to 01 and never 00.
                numSec--;
            }
            else
            {
                yield return wait01Second;
            }
        }

        respawn();
    }

    void respawn()
    {
        if (GrassController.StarsCompleted)
        {
            label.gameObject.SetActive(false);
            return;
        }

        if (respawnObject == null || notRespawned)
            return;

        _enableState = false;

        gameObject.SetActive(false);

        respawnObject.SetActive(true);
    }

    void updateInfo(int numSec)
    {
        // Pads single digits, e.g. 7 becomes "07"; 10 and above print unchanged.
        label.text = numSec < 10 ? "0" + numSec : numSec.ToString();
    }
}
