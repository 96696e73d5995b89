/// <summary>
/// The offer of one HP for an ad, made on phones only, where ads are shown; the HP is given once
/// the ad is watched to the end.
/// </summary>
public class AdHpRewardManager
{
	public static bool CheckOffer()
	{
		if (!StateItemForPlatform.IsMobile() || !AdManager.IsReady() || HealthData.NumHP >= HealthData.MaximumHP)
		{
			return false;
		}
		AdManager.ShowAd("HpRewarded", () => HealthData.AddHP(1), null, null);
		return true;
	}
}
