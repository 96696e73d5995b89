/*
 * When destroyed, stops this object's MusicController clip in MusicPlayer, then removes that
 * controller there.
 */
using UnityEngine;

public class MusicDestroyDisabler : MonoBehaviour {

    void OnDestroy()
    {
        MusicController musicController = gameObject.GetComponent<MusicController>();
        MusicPlayer.Stop(musicController.currClip, musicController);
        MusicPlayer.DestroyController(musicController);
    }
}
