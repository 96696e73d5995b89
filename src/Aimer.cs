/*
 * Keeps a marker at a rival's horizontal position while the marker keeps its own height. init
 * snaps it there once and hides it. Each later enable starts a coroutine that repeats the copy
 * every frame until the object leaves the active hierarchy.
 */
using UnityEngine;
using System.Collections;
using Data;
using Modules;
using UnityEngine.Events;
using System.Collections.Generic;

public class Aimer : MonoBehaviour {
    private Rival rival;

    [SerializeField] private Transform iconBomb;

    public Aimer () {
    }

    public void init (Rival _rival) {
        this.rival = _rival;
        Vector3 pos = new Vector3(this.rival.transform.position.x, this.transform.position.y, this.rival.transform.position.z);
        this.transform.position = pos;
        this.gameObject.SetActive(false);
    }

    private void OnEnable () {
        StartCoroutine (this.bindingRival ());
    }

    IEnumerator bindingRival () {
        var waitFrame = new WaitForEndOfFrame();
        while (this.gameObject.activeInHierarchy) {
            // The rival stays null until init runs, so an enable before init only waits.
            if (this.rival != null) {
                Vector3 newPos = this.rival.transform.position;
                newPos.y = this.transform.position.y;
                this.transform.position = newPos;
            }
            yield return waitFrame;
        }
    }

    private void OnDisable () {
        StopCoroutine (this.bindingRival ());
    }
}
