using UnityEngine;
using UnityEngine.UI;

public class SubtrateScrollSizeCorrected : MonoBehaviour {
}
