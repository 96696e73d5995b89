// Stand-in for the rewarded-ads service (not the service): an ad is always ready, none is shown,
// and every ad is reported watched to the end.
using UnityEngine;
using Utils.Delegates;

public class AdManager
{
	public static bool IsReady()
	{
		return true;
	}

	/// <summary>Calls onFinished at once, as if the ad had been watched to the end.</summary>
	public static void ShowAd(string placement, Callback onFinished, Callback onSkipped, Callback onFailed)
	{
		Debug.Log("ad " + placement + " watched");
		if (onFinished != null)
		{
			onFinished();
		}
	}
}
