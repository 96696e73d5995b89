/*
 * Shows a battery level as bars, each with a green, a yellow and a red child object of which at
 * most one is shown. BatteryBarGUI keeps a deactivate flag. Once Deactivate sets it, each color
 * setter hides all three objects instead, until Activate clears the flag and shows green again.
 * BatteryGUI passes each color change to every bar in its array and to the optional extra bar, and
 * reaches single bars by byte index.
 */
using UnityEngine;


public class BatteryBarGUI : MonoBehaviour  {
	
	[SerializeField]
	private GameObject greenColor;
	[SerializeField]
	private GameObject yellowColor;
	[SerializeField]
	private GameObject redColor;
	
	/// <summary>
	/// Set by Deactivate and cleared only by Activate; while true, every Set*Color call on this bar
	/// hides all three colors instead of showing one.
	/// </summary>
	private bool deactivate;

	public void SetGreenColor () {
		if(deactivate) {
			Deactivate();
			return;
		}
		greenColor.SetActive(true);
		yellowColor.SetActive(false);
		redColor.SetActive(false);
	}
	public void SetYellowColor () {
		if(deactivate) {
			Deactivate();
			return;
		}
		greenColor.SetActive(false);
		yellowColor.SetActive(true);
		redColor.SetActive(false);
	}
	public void SetRedColor () {
		if(deactivate) {
			Deactivate();
			return;
		}
		greenColor.SetActive(false);
		yellowColor.SetActive(false);
		redColor.SetActive(true);
	}

		public void Deactivate() {
			deactivate = true;
			greenColor.SetActive(false);
			yellowColor.SetActive(false);
			redColor.SetActive(false);
		}
	public void Activate() {
		// The flag is cleared before SetGreenColor; in the other order the green call would see
		// the flag and deactivate the bar again.
		deactivate = false;
		SetGreenColor();
	}
	public bool Activated {
		get {
				return !deactivate;
			}
	}
}

public class BatteryGUI : MonoBehaviour {

	[SerializeField]
	private BatteryBarGUI[] bars;
	[SerializeField]
	private BatteryBarGUI barAdditional;
	
	public void ActivateAllBars() {
		foreach (BatteryBarGUI bar in bars)
		{
			bar.Activate();
		}
	}
	/// <summary>
	/// The byte index goes straight into bars, so an index at or past bars.Length throws
	/// IndexOutOfRangeException.
	/// </summary>
	public void DeactivateBar(byte numBar) {
		bars[numBar].Deactivate();
	}
	public void ActivateBar(byte number) {
		bars[number].Activate();
	}
	public bool BarActived(byte number) {
		return bars[number].Activated;
	}

	public bool BarAdditionalActived () {
		// A missing extra bar reads as not activated rather than throwing.
		return barAdditional != null && barAdditional.Activated;
	}
	public void DeactivateAdditionalBar () {
		if(barAdditional != null) {
			barAdditional.Deactivate();
		}
	}
	/// <summary>
	/// Deactivated bars stay hidden here, because each bar's own setter checks its flag.
	/// </summary>
	public void SetGreenColor () {
		foreach (BatteryBarGUI bar in bars)
		{
			bar.SetGreenColor();
		}
		if(barAdditional != null) {
			barAdditional.SetGreenColor();
		}
	}
	public void SetRedColor () {
		foreach (BatteryBarGUI bar in bars)
		{
			bar.SetRedColor();
		}
		if(barAdditional != null) {
			barAdditional.SetRedColor();
		}
	}
	public void SetYellowColor () {
		foreach (BatteryBarGUI bar in bars)
		{
			bar.SetYellowColor();
		}
		if(barAdditional != null) {
			barAdditional.SetYellowColor();
		}
	}
}
