/// <summary>
/// The crafting window; nothing opens it yet.
/// </summary>
public class WindowCraft : IWindwow
{
	private static WindowCraft instance;

	void Awake()
	{
		instance = this;
	}

	public static bool Opened
	{
		get { return instance != null && instance.gameObject.activeSelf; }
	}
}
