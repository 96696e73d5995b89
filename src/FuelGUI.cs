/*
 * Drives the fuel display: a battery widget with indexed bars plus normal, yellow and red
 * substrates. fuelIndicate turns a fuel fraction into a whole percent that controls bar 2 and the
 * warning sound. The colour events registered in Awake switch the substrates and, for most of
 * them, the bar colours. middleColor and normalColor act only when the last percent is above the
 * threshold set by init, and a penalty event mutes the next warning sound.
 */
using Controls;
using Powerups;
using UnityEngine;

public class FuelGUI : MonoBehaviour 
{
	public const string MULCT_COLOR = "Fuel_MULCT_COLOR";
	public const string LOW_COLOR = "Fuel_LOW_COLOR";
	public const string MIDDLE_COLOR = "Fuel_MIDDLE_COLOR";
	public const string NORMAL_COLOR = "Fuel_normal_color";

	public GameObject normalSubstrate;
	public GameObject yellowSubstrate;
	public GameObject redSubstrate;

	[SerializeField]
	private BatteryGUI battery3Bars;
	[SerializeField]
	private BatteryGUI battery4Bars;

	private BatteryGUI battery;

	[SerializeField]
	private AudioSource audioSource;

	private int numChanges;

	private bool ignoreNexSoundBatteryLow;

	/// <summary>
	/// Starts at 100 so the normalColor call in Awake passes its threshold check.
	/// </summary>
	private int percentFuel = 100;
	private int lowPercentFuel = 30;
	private int oldValue = 100;

	private void Awake()
	{
		Select3BarsBattery();

		EventManager.AddEventListener(MULCT_COLOR, mulctColor);
		EventManager.AddEventListener(LOW_COLOR, lowColor);
		EventManager.AddEventListener(MIDDLE_COLOR, middleColor);
		EventManager.AddEventListener(NORMAL_COLOR, normalColor);
		normalColor();
	}

	private void OnDestroy()
	{
		EventManager.RemoveEventListener(MULCT_COLOR, mulctColor);
		EventManager.RemoveEventListener(LOW_COLOR, lowColor);
		EventManager.RemoveEventListener(MIDDLE_COLOR, middleColor);
		EventManager.RemoveEventListener(NORMAL_COLOR, normalColor);
	}

	public void init(int _lowPercentFuel)
	{
		lowPercentFuel = _lowPercentFuel;
	}

	public void fuelIndicate(float numFuel)
	{
		// The input is a fraction of full: 0.456 becomes 46, and negative input clamps to 0.
		percentFuel = Mathf.RoundToInt(numFuel * 100);
		if(percentFuel < 0)
		{
			percentFuel = 0;
		}
		// Counts consecutive changed readings while the parent is hidden in the hierarchy;
		// otherwise the count resets.
		if (!transform.parent.gameObject.activeInHierarchy && percentFuel != oldValue)
		{
			numChanges++;
		}
		else
		{
			numChanges = 0;
		}
		// Two changes in a row show the parent again, e.g. 100 to 50 to 49 while it is hidden.
		if(numChanges == 2)
		{
			transform.parent.gameObject.SetActive(true);
			numChanges = 0;
		}
		oldValue = percentFuel;
		// At 0 the warning plays again on every reading that stays at 0.
		if (percentFuel == 0)
		{
			battery.DeactivateBar(2);
			PlaySoundBatteryLow();
		}
		// The first positive reading after empty relights bar 2 in red.
		if(percentFuel > 0 && !battery.BarActived(2))
		{
			battery.ActivateBar(2);
			battery.SetRedColor();
		}
	}

	void OnEnable(){
		fuelIndicate(GrassCutter.GetNumFuel());
	}

	public void Select3BarsBattery()
	{
		battery3Bars.gameObject.SetActive(true);
		battery4Bars.gameObject.SetActive(false);

		battery = battery3Bars;
		battery.ActivateAllBars();
	}

	public void Select4BarsBattery()
	{
		battery3Bars.gameObject.SetActive(false);
		battery4Bars.gameObject.SetActive(true);

		battery = battery4Bars;
		battery.ActivateAllBars();
	}



	public void DeactivatePowerupBar()
	{
		battery.DeactivateAdditionalBar();
	}

	void setSubstrate (GameObject substrateEnabled, GameObject substrateDisabled)
	{
		if(substrateEnabled.activeSelf)
		{
			return;
		}
		substrateEnabled.SetActive(true);
		substrateDisabled.SetActive(false);
	}

	void middleColor()
	{
		// Skipped at or below the threshold so a yellow event cannot replace the red state.
		if (percentFuel <= lowPercentFuel)
		{
			return;
		}
		normalSubstrate.SetActive(false);
		yellowSubstrate.SetActive(true);
		redSubstrate.SetActive(false);
		battery.SetYellowColor();
		battery.DeactivateBar(0);
		// A pending penalty mutes only this one warning and then clears.
		if (ignoreNexSoundBatteryLow)
		{
			ignoreNexSoundBatteryLow = false;
			return;
		}
		else
		{
			PlaySoundBatteryLow();
		}
	}
	void lowColor()
	{
		// Checks only that the object is active, not the percent.
		if(!gameObject.activeSelf)
		{
			return;
		}
		normalSubstrate.SetActive(false);
		yellowSubstrate.SetActive(false);
		redSubstrate.SetActive(true);
		battery.SetRedColor();
		battery.DeactivateBar(0);
		battery.DeactivateBar(1);
		if (ignoreNexSoundBatteryLow)
		{
			ignoreNexSoundBatteryLow = false;
			return;
		}
		else
		{
			PlaySoundBatteryLow();
		}
	}
	void normalColor()
	{
		if (percentFuel <= lowPercentFuel)
		{
			return;
		}
		normalSubstrate.SetActive(true);
		yellowSubstrate.SetActive(false);
		redSubstrate.SetActive(false);
		battery.SetGreenColor();
		if (ignoreNexSoundBatteryLow)
		{
			ignoreNexSoundBatteryLow = false;
		}
	}

	void mulctColor()
	{
		if(!gameObject.activeSelf)
		{
			return;
		}
		// Sets the red substrate only; the battery bars and colour stay as they are.
		ignoreNexSoundBatteryLow = true;
		normalSubstrate.SetActive(false);
		yellowSubstrate.SetActive(false);
		redSubstrate.SetActive(true);
	}

	void PlaySoundBatteryLow()
	{
		VolumeManager.InitLevelVolume(audioSource, VolumeManager.TypeVolume.SOUND);
		audioSource.Play();
	}

}
