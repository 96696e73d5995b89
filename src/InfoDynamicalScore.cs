/*
 * Shows the current dynamic-level result on each enable, and destroys itself in any level type
 * other than Dynamical.
 */
using UnityEngine;
using UnityEngine.UI;

public class InfoDynamicalScore : MonoBehaviour
{
	[SerializeField]
	private Text label;

    void Awake()
    {
        if(! LevelManager.CurrentType.Equals("Dynamical"))
        {
            Destroy(gameObject);
        }
    }

    private void OnEnable()
    {
        setLabel();
    }

    private void setLabel()
	{
        int score = LevelDynamic.CurrentResult;
        label.text = score.ToString();
	}
}
