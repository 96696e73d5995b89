/// <summary>
/// Lists the ranks; its ItemInfoRank rows update themselves when shown.
/// </summary>
public class WindowCurrentRank : IWindwow
{
	private static WindowCurrentRank instance;

	void Awake()
	{
		instance = this;
	}

	public static void Open()
	{
		instance.open();
	}
}
