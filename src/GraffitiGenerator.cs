/*
 * On the "startGame" event, starts a coroutine that keeps spawning copies of a prefab at random
 * intervals. Each copy is placed at this object's x and z, rounded to whole units.
 */
using UnityEngine;
using System.Collections;

public class GraffitiGenerator : MonoBehaviour 
{
    [SerializeField]
    private GameObject exampleGraffiti;

    private WaitForEndOfFrame waitForEndOfFrame;
    /// <summary>
    /// Delays are in seconds. The first spawn waits 10 to 40 seconds (minDelay halved and doubled).
    /// Later spawns wait 20 to 120.
    /// </summary>
    private readonly float minDelay = 20f, maxDelay = 120f;
    bool firstCreate = true;

    void Awake() 
    {
        waitForEndOfFrame = new WaitForEndOfFrame();
        EventManager.AddEventListener("startGame", StartGenerate);
    }

    void StartGenerate() 
    {
        // Unsubscribes at once, so a repeated "startGame" cannot start a second spawning
        // coroutine.
        EventManager.RemoveEventListener("startGame", StartGenerate);
        StartCoroutine(Generate());
    }

    IEnumerator Generate() 
    {
        yield return waitForEndOfFrame;
        while (gameObject != null)
        {            
            yield return new WaitForSeconds(firstCreate? Random.Range(minDelay/2, minDelay*2) : Random.Range(minDelay, maxDelay));
            firstCreate = false;
            Create();
        }
    }

    void Create()
    {
        GameObject graffiti = Instantiate(exampleGraffiti);                
        // Keeps the prefab's own height, so only x and z follow this object.
        graffiti.transform.position = new Vector3(Mathf.Round(transform.position.x), graffiti.transform.position.y, Mathf.Round(transform.position.z));
    }

    void OnDestroy()
    {
        EventManager.RemoveEventListener("startGame", StartGenerate);
    }
}
