/// <summary>
/// The mechanic: repair pays PRICE coins to give back every HP at once.
/// </summary>
public class WindowRepairHP : IWindwow
{
	public const int PRICE = 100;

	private static WindowRepairHP instance;

	void Awake()
	{
		instance = this;
	}

	public static void Open()
	{
		instance.open();
	}

	public void repair()
	{
		if (HealthData.NumHP >= HealthData.MaximumHP)
		{
			close();
			return;
		}
		if (Balance.WriteCoins(PRICE, "REPAIR_HP", "HP", HealthData.MaximumHP - HealthData.NumHP))
		{
			HealthData.RestoreAllHP();
			close();
		}
	}
}
