using Utils.Delegates;

/// <summary>
/// Ends the free try of a mower.
/// </summary>
public class WindowTryFree : IWindwow
{
	private static WindowTryFree instance;

	void Awake()
	{
		instance = this;
	}

	public static void Open(Callback callback)
	{
		instance.open(callback);
	}
}
