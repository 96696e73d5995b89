using UnityEngine;

/// <summary>
/// The saved graphics quality: shadows on or off, or a simple light in place of shadows. A change
/// is applied to the shadows and announced by "changeQuality".
/// </summary>
public class AppConfigurator
{
	public enum ShadowMode { enable, disable, SimpleLight }

	private const string QUALITY_MODE = "QUALITY_MODE";
	public const string CHANGE_QUALITY = "changeQuality";

	public static bool shadowEnabled
	{
		get { return GetQualityMode() == ShadowMode.enable; }
	}

	public static ShadowMode GetQualityMode()
	{
		return (ShadowMode)PlayerPrefs.GetInt(QUALITY_MODE, (int)ShadowMode.enable);
	}

	public static void SetQualityMode(ShadowMode mode)
	{
		PlayerPrefs.SetInt(QUALITY_MODE, (int)mode);
		PlayerPrefs.Save();
		ApplyQuality();
		EventManager.DispatchEvent(CHANGE_QUALITY);
	}

	/// <summary>
	/// All shadows when they are enabled, none otherwise; the start applies the saved mode once.
	/// </summary>
	public static void ApplyQuality()
	{
		QualitySettings.shadows = shadowEnabled ? ShadowQuality.All : ShadowQuality.Disable;
	}
}
