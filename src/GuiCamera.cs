/*
 * Keeps one camera alive across scene loads; any later copy destroys its own object, and the
 * static instance exposes the first one's Camera.
 */
using UnityEngine;

public class GuiCamera : MonoBehaviour {
	static Camera _instance;
	public static Camera instance{get{return _instance;}}
	
	void Awake () {
		if(_instance!=null){
			Destroy(gameObject);
			return;
		}
		_instance=GetComponent<Camera>();
		DontDestroyOnLoad(gameObject);
	}
}
