/*
 * Shows the grass count and record on dynamical levels only; elsewhere it destroys itself, leaving
 * the static instance unset so UpdateInfo does nothing.
 */
using UnityEngine;
using UnityEngine.UI;

public class GrassDynamicInfo : MonoBehaviour 
{
	private static GrassDynamicInfo instance;

	[SerializeField]
	private Label label;

	[SerializeField]
	private Text labelRecord;

	private void Awake()
	{
		if(!LevelManager.CurrentType.Equals("Dynamical"))
		{
			Destroy(gameObject);
			return;
		}
		instance = this;		
		updateRecordLabel();
	}

	void updateRecordLabel()
	{		
		labelRecord.text = LevelDynamic.NumRecordGrass.ToString("D4");
	}

	public static void UpdateInfo(int numGrass)
	{
		if(instance == null)
		{
			return;
		}
		instance.updateInfo(numGrass);
	}

	void updateInfo(int numGrass)
	{
		// D4 pads to four digits: 42 shows as 0042.
		label.set(numGrass.ToString("D4"));
	}
}
