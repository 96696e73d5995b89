/// <summary>
/// The continue after running out of fuel: once a run, for PERCENT of a full tank.
/// </summary>
public class ContinuousGameController
{
	public const float PERCENT = 0.3f;

	private static bool continiousUsed;

	public static bool ContiniousUsed
	{
		get { return continiousUsed; }
	}

	/// <summary>
	/// A continue paid with HP; nothing offers one, so it is never used.
	/// </summary>
	public static bool ContiniousHpUsed
	{
		get { return false; }
	}

	internal static void Use()
	{
		continiousUsed = true;
	}

	internal static void Reset()
	{
		continiousUsed = false;
	}
}
