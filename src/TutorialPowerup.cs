using UnityEngine;

public class TutorialPowerup : MonoBehaviour {
}
