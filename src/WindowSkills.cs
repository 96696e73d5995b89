/// <summary>
/// Shows each upgrade's tiers; its ItemSkill children update themselves when shown.
/// </summary>
public class WindowSkills : IWindwow
{
	private static WindowSkills instance;

	void Awake()
	{
		instance = this;
	}

	public static void Open()
	{
		instance.open();
	}
}
