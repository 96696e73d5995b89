/*
 * Static front for one FuelGUI: Awake stores the instance, and each static method forwards to it.
 */
using UnityEngine;

public class FuelGUIController : MonoBehaviour
{
	[SerializeField]
	private FuelGUI gui;

	private static FuelGUIController instance;

	private void Awake()
	{
		instance = this;
	}

	public static void Init(int _lowPercentFuel)
	{
		instance.Initialize(_lowPercentFuel);
	}

	void Initialize(int _lowPercentFuel)
	{
		if(gui != null)
		{
			gui.init(_lowPercentFuel);
		}
	}

	public static void FuelIndicate(float count)
	{
		instance.fuelIndicate(count);
	}

	void fuelIndicate(float count)
	{
		// Readings are dropped while the display is hidden in the hierarchy.
		if(gui != null && gui.gameObject.activeInHierarchy)
		{
			gui.fuelIndicate(count);
		}
	}

	public static void FuelPowerupIndicate(float count)
	{
		instance.fuelPowerupIndicate(count);
	}

	void fuelPowerupIndicate(float count)
	{
		// Only an empty powerup count has an effect, removing the extra bar; positive counts are
		// ignored.
		if(count <= 0)
		{
			gui.DeactivatePowerupBar();
			return;
		}
	}
		
	public static void SelectBigBattery()
	{
		instance.gui.Select4BarsBattery();
	}	
}
