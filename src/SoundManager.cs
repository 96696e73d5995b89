using UnityEngine;

/// <summary>
/// Both Unity message methods here are empty.
/// </summary>
public class SoundManager : MonoBehaviour {


	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
