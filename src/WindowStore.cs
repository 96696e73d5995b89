/// <summary>
/// The gear store: buy asks the store to charge for a pack, whose gears are added once it is paid.
/// </summary>
public class WindowStore : IWindwow
{
	private static WindowStore instance;

	void Awake()
	{
		instance = this;
	}

	public static void Open()
	{
		instance.open();
	}

	public void buy(string idPack)
	{
		MobileDLC.Purchase(idPack, () => Balance.ApplyPack(idPack));
	}
}
