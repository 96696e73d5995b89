/// <summary>
/// The drone-gun shop; it offers nothing yet.
/// </summary>
public class WindowBuyGun : IWindwow
{
	private static WindowBuyGun instance;

	void Awake()
	{
		instance = this;
	}

	public static void Open()
	{
		instance.open();
	}
}
